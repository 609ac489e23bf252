/*
 * Validates and prepares property edits for one or more records before they are saved or checked
 * in. propertiesListUpdate and propertiesListOrigin hold one row per record, matched by RECORD_ID,
 * and the methods here keep both tables in step when they rename, overwrite or remove rows. Server
 * calls go through DmsWebRequest to GetProperties: a CHECK_DIFF post reports records to flag, and
 * a RECORD_LIST post reloads committed records. Input checks mark the failing spread cell with the
 * error color and either throw a LogicException or return false. Ids starting with "TEMP_" are
 * skipped by refreshCommitedRecordList, so only ids already replaced (for example by
 * changeTempRecordIds) get refreshed.
 */
namespace DrawingManagement.Window
{
    using DrawingManagementCommon;
    using DrawingManagementCommon.Const;
    using DrawingManagementCommon.Utility;
    using DrawingManagementCommon.Lang;
    using Stec.Common.Utility;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DrawingManagementCommon.Trans;
    using DrawingManagementCommon.Files;
    using DrawingManagementCommon.Option;
    using DrawingManagementCommon.Data;
    using DrawingManagementCommon.FormControl;
    using DrawingManagementCommon.Message;

    /// <summary>
    /// 資料管理プロパティ画面の共通機能。
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// Posts the whole update table with search type CHECK_DIFF and the register mode flag,
        /// then reads ErrorRecords from the reply. Returns true only when the post succeeds and
        /// DmsMessage.IsCanContinu accepts the response message id; recordChangedList then holds
        /// the RECORD_ID of each reported record.
        /// </summary>
        protected bool getRecordChanges(out List<string> recordChangedList)
        {
            bool result = false;

            // Assigned before the request so the out parameter is set on every path, and callers
            // get an empty list when the call fails.
            recordChangedList = new List<string>();

            using (DmsWebRequest dmsReq = new DmsWebRequest(this))
            {
                dmsReq.WebAPI = WebAPIDefine.GetProperties;
                dmsReq.ProcId = ProcDefine.SEGAKI_INPUT;
                dmsReq.ProcName = DmsLanguage.GetText(LabelId.LABEL_0099);
                dmsReq.Language = SystemVariable.ApplicationLanguage;

                dmsReq.SetParams(JSON.PropertiesList.ToString(), this.propertiesListUpdate);

                dmsReq.SetParams(JSON.SearchType.ToString(), "CHECK_DIFF");

                dmsReq.SetParams(JSON.RegisterModeFlg.ToString(), this.isRegisterMode ? "1" : "0");

                // Reading task.Result blocks the calling thread until the post completes.
                var task = dmsReq.DoPostAsync(exclusionError: true);
                if (task.Result)
                {
                    if (DmsMessage.IsCanContinu(dmsReq.ResMessageId))
                    {
                        result = true;

                        var errorRecords = dmsReq.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorRecords.ToString());
                        // An empty ErrorRecords list leaves recordChangedList empty while the
                        // result stays true.
                        if (errorRecords.Count > 0)
                        {
                            recordChangedList = errorRecords.Select(s => s.RECORD_ID).ToList();
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Collects the local paths of qualifying related files from every record with UPD_STATUS
        /// "1" and sends them in one FileUpload call, whose return value becomes the result.
        /// FileUpload is still called, with an empty array, when no file qualifies.
        /// </summary>
        protected virtual bool uploadHiddenMainFile()
        {
            bool result = false;

            var checkInUpload = new DmsCheckInUpload(this);

            string colKakuSakiKubun = TBW_FILE.KAKUSAKI_KBN.ToString();
            string colHiddenFilePath = COLUMNS.LOCAL_PATH.ToString();

            var uploadPathList = new List<string>();

            foreach (DataRow dr in this.propertiesListUpdate.Rows)
            {
                // Only status "1" rows contribute here, although checkAllData also validates rows
                // with status "2".
                if (dr[COLUMNS.UPD_STATUS.ToString()].ToString() == "1")
                {
                    DataTable filesDataTable = getDataTable(dr, COLUMNS.KANREN_FILE_LIST.ToString());
                    // Only related files whose KAKUSAKI_KBN is "1" and that have both a FILE_PATH
                    // and a local path are picked up, so that there is a local file to upload.
                    DataRow[] drs = filesDataTable.Select(string.Format("{0} = '{1}' and {2} <> '' and {3} <> ''", colKakuSakiKubun, "1", TBW_FILE.FILE_PATH.ToString(), colHiddenFilePath));

                    foreach (var dr2 in drs)
                    {
                        // Paths from all records go into one list, so the upload happens in a
                        // single call after the loop.
                        uploadPathList.Add((string)dr2[TBW_FILE.LOCAL_PATH.ToString()]);
                    }
                }
            }
 
            result = checkInUpload.FileUpload(uploadPathList.ToArray(), true, false);

            return result;
        }

        /// <summary>
        /// For each record with UPD_STATUS "1", re-sorts its KANREN_FILE_LIST by KAKUSAKI_KBN
        /// descending, then SORT_KEY. It wraps each file that has a LOCAL_PATH in a
        /// DmsFileUploadItem. Items come out record by record, each record's files in that order.
        /// </summary>
        protected List<DmsFileUploadItem> getUploadFileList()
        {
            List<DmsFileUploadItem> fileUploadItemList = new List<DmsFileUploadItem>();

            foreach (DataRow dr in this.propertiesListUpdate.Rows)
            {
                if ("1".Equals(dr[COLUMNS.UPD_STATUS.ToString()]))
                {
                    DataTable filesDataTable = getDataTable(dr, COLUMNS.KANREN_FILE_LIST.ToString());

                    var fileView = filesDataTable.DefaultView;
                    fileView.Sort = TBW_FILE.KAKUSAKI_KBN.ToString() + " DESC , " + COLUMNS.SORT_KEY.ToString();

                    // ToTable copies the rows in the view's sort order, and the next line stores
                    // that copy back into the record. The record's file list itself is therefore
                    // left sorted, which later readers of KANREN_FILE_LIST see.
                    filesDataTable = fileView.ToTable();
                    dr[COLUMNS.KANREN_FILE_LIST.ToString()] = filesDataTable;

                    // The Select repeats the same sort so the returned array matches the order of
                    // the stored table.
                    DataRow[] drs = filesDataTable.Select(COLUMNS.LOCAL_PATH.ToString() + " <> ''", TBW_FILE.KAKUSAKI_KBN.ToString() + " DESC , " + COLUMNS.SORT_KEY.ToString());

                    foreach (var dr2 in drs)
                    {
                        var fileRecord = new DmsFileUploadItem(dr2);
                        // Every item built here is marked "0".
                        fileRecord.Drag_Drop_Flag = "0";
                        fileUploadItemList.Add(fileRecord);
                    }
                }
            }

            return fileUploadItemList;
        }

        /// <summary>
        /// For each key (the old id), rewrites RECORD_ID to the mapped new id in the matching row
        /// of both the update and origin tables, so the two stay aligned. Each key must match a row
        /// in both tables, because [0] on an empty Select result throws IndexOutOfRangeException.
        /// </summary>
        protected void changeTempRecordIds(Dictionary<string, string> tempRegisteredIdList)
        {
            foreach (var recordId in tempRegisteredIdList.Keys)
            {
                string keyFilter = string.Format("{0} = '{1}'", TBW_RECORD.RECORD_ID, recordId);

                DataRow drForUpdate = propertiesListUpdate.Select(keyFilter)[0];
                DataRow drForOrigin = propertiesListOrigin.Select(keyFilter)[0];
                string prevName = drForOrigin[TBW_RECORD.RECORD_NAME.ToString()].ToString();

                string newId = tempRegisteredIdList[recordId];

                drForUpdate[TBW_RECORD.RECORD_ID.ToString()] = newId;
                drForOrigin[TBW_RECORD.RECORD_ID.ToString()] = newId;

                // A checked-out old id is replaced by the new id. Remove followed by Add moves the
                // entry to the end of userCheckoutList.
                if (this.userCheckoutList.Contains(recordId))
                {
                    this.userCheckoutList.Remove(recordId);
                    this.userCheckoutList.Add(newId);
                }
            }
        }

        /// <summary>
        /// Reloads the listed records with search type RECORD_LIST. Each non-TEMP_ id found in the
        /// reply has both local rows overwritten with the server's values. An id missing from the
        /// reply has both local rows removed and its error record named. Then one bulk message
        /// reports ErrorRecords and initDataTable runs.
        /// </summary>
        protected void refreshCommitedRecordList(List<string> refreshIdList)
        {
            using (DmsWebRequest dmsReq = new DmsWebRequest(this))
            {
                dmsReq.WebAPI = WebAPIDefine.GetProperties;
                dmsReq.ProcId = ProcDefine.SEGAKI_INPUT;
                dmsReq.ProcName = DmsLanguage.GetText(LabelId.LABEL_0099);
                dmsReq.Language = SystemVariable.ApplicationLanguage;

                dmsReq.SetParams(JSON.RecordIdList.ToString(), refreshIdList);

                dmsReq.SetParams(JSON.SearchType.ToString(), "RECORD_LIST");

                var task = dmsReq.DoPostAsync(exclusionError: true);
                // The flag starts true and is cleared only once the response is accepted. A false
                // task result or a refused message id both fall through to the button disabling
                // below.
                bool isAllFaild = true;
                if (task.Result)
                {
                    if (DmsMessage.IsCanContinu(dmsReq.ResMessageId))
                    {
                        isAllFaild = false;

                        var refreshRecords = dmsReq.DeserializeObject<List<Property>>(JSON.PropertiesList.ToString());
                        // Converting the same list twice gives the update side and the origin side
                        // each their own table to copy values from.
                        DataTable refreshRecordsUpd = ConvertToDataTable(refreshRecords);
                        DataTable refreshRecordsOrg = ConvertToDataTable(refreshRecords);

                        var errorRecords = dmsReq.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorRecords.ToString());

                        foreach (var recordId in refreshIdList)
                        {
                            // Ids starting with "TEMP_" are skipped entirely, so they are neither
                            // overwritten nor removed.
                            if (recordId.IndexOf("TEMP_") == 0)
                            {
                                continue;
                            }

                            string keyFilter = TBW_RECORD.RECORD_ID.ToString() + " = '" + recordId + "'";

                            // Both local rows must exist for every refreshed id, as [0] throws on
                            // an empty result.
                            DataRow drForUpdate = propertiesListUpdate.Select(keyFilter)[0];
                            DataRow drForOrigin = propertiesListOrigin.Select(keyFilter)[0];
                            string prevName = drForOrigin[TBW_RECORD.RECORD_NAME.ToString()].ToString();

                            DataRow drNewRecordUpd = null;
                            DataRow drNewRecordOrg = null;

                            // A null or empty refresh table sends every id to the removal branch
                            // below.
                            if (refreshRecordsUpd != null && refreshRecordsUpd.Rows.Count > 0)
                            {
                                DataRow[] drsNewRecord = refreshRecordsUpd.Select(keyFilter);

                                if (drsNewRecord.Length != 0)
                                {
                                    drNewRecordUpd = drsNewRecord[0];
                                    drNewRecordOrg = refreshRecordsOrg.Select(keyFilter)[0];
                                }
                            }

                            if (drNewRecordUpd != null)
                            {
                                // Setting ItemArray overwrites the existing rows in place, so they
                                // keep their positions. It relies on the local tables sharing the
                                // column layout produced by ConvertToDataTable.
                                drForUpdate.ItemArray = drNewRecordUpd.ItemArray;
                                drForOrigin.ItemArray = drNewRecordOrg.ItemArray;
                            }
                            else
                            {
                                // First() throws InvalidOperationException unless the server
                                // listed this id in ErrorRecords. Every id missing from the
                                // refresh result must therefore appear there.
                                var record = errorRecords.Where(s => s.RECORD_ID == recordId).First();
                                // A blank name is filled from the local origin row so the error
                                // message can still identify the record.
                                if (string.IsNullOrWhiteSpace(record.RECORD_NAME))
                                {
                                    record.RECORD_NAME = prevName;
                                }

                                // Removing from both tables keeps the update and origin rows
                                // aligned.
                                this.propertiesListUpdate.Rows.Remove(drForUpdate);
                                this.propertiesListOrigin.Rows.Remove(drForOrigin);
                            }
                        }

                        if (errorRecords != null && errorRecords.Count > 0)
                        {
                            // The message depends on what remains. For example, refreshing three
                            // ids where one comes back missing leaves two rows, so
                            // ShowExcludeMessageBulk is used. If every row was removed,
                            // ShowProccessErrorBulk reports the failure instead.
                            if (this.propertiesListOrigin.Rows.Count > 0)
                            {
                                ShowExcludeMessageBulk(dmsReq.ProcName, errorRecords);
                            }
                            else
                            {
                                DMSMessageBox.ShowProccessErrorBulk(dmsReq.ProcName, errorRecords);
                            }
                        }

                        // Runs on every accepted response, whether or not any row changed.
                        initDataTable();
                    }
                }

                if (isAllFaild)
                {
                    this.Btn_CheckCancel.Enabled = false;
                    this.Btn_CheckIn.Enabled = false;
                    this.Btn_TempSave.Enabled = false;
                    this.Btn_CheckOut.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For each file, the hidden path is set before the existence check, and Delete is called
        /// only when HiddenFileExists passes. Files already gone are skipped.
        /// </summary>
        protected void deleteUploadedMainFiles(List<DmsRecordFile> uploadfiles)
        {
            foreach (DmsRecordFile uploadfile in uploadfiles)
            {
                uploadfile.SetHiddenPath(false);
                if (uploadfile.HiddenFileExists(false))
                {
                    uploadfile.Delete();
                }
            }
        }

        /// <summary>
        /// Renumbers a sort column from 1 upward. For KOMOKU it works on the item list in the first
        /// row of propertiesDisp; otherwise it works on the table bound to the file spread, then
        /// resets row sizing and cell locks on that sheet.
        /// </summary>
        private void sortList(SORT_KUBUN kubun)
        {
            int sortNo = 1;
            string sortCol = kubun == SORT_KUBUN.KOMOKU ? "SORT_NO" : "SORT_KEY";
            string fCol = kubun == SORT_KUBUN.KOMOKU ? COLUMNS.UPD_FLG.ToString() : COLUMNS.MOD_FLG.ToString();


            if (kubun == SORT_KUBUN.KOMOKU)
            {
                DataTable komokuList = (DataTable)this.propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];

                // Only items with COMMON_FLG "0" are renumbered, in their current SORT_NO order.
                DataRow[] drs = komokuList.Select(string.Format("{0} = '{1}'", COMMON.COMMON_FLG, "0"), string.Format("COMMON_FLG desc, {0}", sortCol));

                foreach (DataRow row in drs)
                {
                    string zokuseiGroupId = row[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString();

                    // Deleted items keep their old number and do not consume one. For example,
                    // three items with the middle one deleted get 1, unchanged, 2, and only the
                    // two live items get UPD_FLG "1".
                    if ("0" .Equals(row[COLUMNS.DEL_FLG.ToString()]))
                    {
                        row[fCol] = "1";
                        row[sortCol] = sortNo++;
                    }
                }
                
            }
            else
            {
                DataTable wkTable = (DataTable)this.Spd_FileRelated.ActiveSheet.DataSource;

                // Every row of the bound table is numbered in table order and flagged with MOD_FLG
                // "1".
                foreach (DataRow row in wkTable.Rows)
                {
                    row[sortCol] = sortNo++;
                    row[COLUMNS.MOD_FLG.ToString()] = "1";
                }

                // スプレッドの再設定
                FarPoint.Win.Spread.SheetView wkSheet = this.Spd_FileRelated.ActiveSheet;

                for (int i = 0; i < wkSheet.RowCount; i++)
                {
                    wkSheet.Rows[i].Resizable = false;

                    // When editable, only column 0 of the first row and column 1 of the last row
                    // are locked; when not editable, both columns are locked on every row. With
                    // three rows, cell (0,0) and cell (2,1) are locked.
                    wkSheet.Cells[i, 0].Locked = !this.isEditable || i == 0;
                    wkSheet.Cells[i, 1].Locked = !this.isEditable || i == wkSheet.RowCount - 1;
                }

            }
        }

        /// <summary>
        /// Checks each property tab except those whose name contains "File" or "Rireki". Rows
        /// without a group id are checked as the record-name row, and grouped rows get
        /// required-input, type-specific and numbering-rule checks. On the first failure the cell
        /// is marked and the tab selected. The LogicException is then rethrown when isDispMessage
        /// is true, or false is returned. True means every row passed.
        /// </summary>
        protected virtual bool checkInput(bool isDispMessage = true)
        {
            foreach (TabPage page in this.Tab_Property.TabPages)
            {
                if (page.Name.Contains("File") || page.Name.Contains("Rireki"))
                {
                    continue;
                }

                // Drops the first five characters of the tab name to get the suffix shared with
                // its Pnl_Prop and Spd_Zokusei controls. A tab named "Page_A" gives "A". Names
                // shorter than five characters throw ArgumentOutOfRangeException, and Find(...)[0]
                // requires the control to exist.
                string pageNameKey = page.Name.Substring(5);
                var panel = (TableLayoutPanel)page.Controls.Find("Pnl_Prop" + pageNameKey, true)[0];

                // 属性シートの入力コントロールをセットします。
                setZokuseiInputControls(page);

                var spread = (DmsSpread)page.Controls.Find("Spd_Zokusei" + pageNameKey, true)[0];
                DataTable wkTable = (DataTable)spread.ActiveSheet.DataSource;
                FarPoint.Win.Spread.SheetView wkSheet = spread.ActiveSheet;

                // ﾁｪｯｸ前にスプレッドのエラーをリセットします。
                this.resetSpreadErrorColor(wkSheet);


                // rowIdx is the sheet row of the current DataRow, so sheet rows must follow the
                // table's row order. Each early continue below increments it first to stay in
                // step.
                int rowIdx = 0;
                foreach (DataRow row in wkTable.Rows)
                {
                    // Among rows without a group id, only the row whose label equals LABEL_0433 is
                    // checked, and only when the record name is editable.
                    if (string.IsNullOrWhiteSpace(row["Zokusei_Group_Id"].ToString()))
                    {
                        if (OptionSettings.IsRecordNameEditable())
                        {
                            var snm = row[string.Format("{0}", COLUMNS.ZOKUSEI_KOMOKU_NAME)].ToString();

                            if (DmsLanguage.GetText(LabelId.LABEL_0433) == snm)
                            {
                                FarPoint.Win.Spread.Cell czpGetText = wkSheet.Cells[rowIdx, 1];

                                string propVal = ConvertUtility.ToString(czpGetText.Text, "").Trim();
                                // The trimmed text is written back, so surrounding spaces
                                // disappear from the cell even when the value passes.
                                czpGetText.Text = propVal;

                                if (string.IsNullOrWhiteSpace(propVal))
                                {
                                    // The exception is thrown and caught locally so one catch
                                    // block does the marking and tab selection and then chooses
                                    // between rethrow and return false. The bare throw rethrows
                                    // the same LogicException.
                                    try
                                    {
                                        throw new Stec.Common.Exception.LogicException("E0001", new string[] { snm });
                                    }
                                    catch
                                    {
                                        setSpreadErrorColor(wkSheet, rowIdx, 1);

                                        this.Tab_Property.SelectedTab = page;

                                        if (isDispMessage)
                                        {
                                            throw;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }

                                // The limit is a fixed 256 bytes. The message reports the cell's
                                // TextCellType MaxLength next to the actual byte count.
                                if (StringUtility.GetByteCount(propVal) > 256)
                                {
                                    try
                                    {
                                        throw new Stec.Common.Exception.LogicException(
                                                "E0004",
                                                new string[] {
                                                    snm,
                                                    ((FarPoint.Win.Spread.CellType.TextCellType)wkSheet.Cells[rowIdx, 1].CellType).MaxLength.ToString(),
                                                    StringUtility.GetByteCount(propVal).ToString()
                                                }
                                            );
                                    }
                                    catch
                                    {
                                        setSpreadErrorColor(wkSheet, rowIdx, 1);

                                        this.Tab_Property.SelectedTab = page;

                                        if (isDispMessage)
                                        {
                                            throw;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bool isColReadOnly = "1".Equals(row[string.Format("{0}", nameof(KomokuItem.INPUT_DISABLED_FLG))]);
                        bool isRowReadOnly = "1".Equals(row[string.Format("{0}", COLUMNS.IS_READ_ONLY_MODE)]);
                        // Rows read-only by the item's INPUT_DISABLED_FLG or by the row's
                        // IS_READ_ONLY_MODE are skipped without any check.
                        if (isColReadOnly || isRowReadOnly) { rowIdx++; continue; }

                        // "1" is passed as the fallback to ConvertUtility.ToString for the item
                        // type.
                        var komokuShubetu = ConvertUtility.ToString(row[string.Format("{0}", TBM_ZOKUSEI_KOMOKU.KOMOKU_BUNRUI)], "1");
                        var itemName = string.Format(
                                            "{0} : {1}", 
                                            ConvertUtility.ToString(row["ZOKUSEI_GROUP_NAME"], ""), 
                                            ConvertUtility.ToString(row["ZOKUSEI_KOMOKU_NAME"], ""));
                        // Type "4" rows are skipped before the required check, so
                        // checkSpreadInput's case 4 is never reached from this loop.
                        if ("4".Equals(komokuShubetu)) { rowIdx++; continue; }

                        bool valRequ = "1".Equals(row[string.Format("{0}", TBM_ZOKUSEI_SET.MUST_INPUT_FLG)]);

                        var cel = wkSheet.Cells[rowIdx, 1];
                        var val = cel.Text;

                        // A required item (MUST_INPUT_FLG "1") fails on blank or whitespace-only
                        // text, reported with "group name : item name".
                        if (valRequ && string.IsNullOrWhiteSpace(val))
                        {
                            try
                            {
                                throw new Stec.Common.Exception.LogicException("E0001", new string[] { itemName });
                            }
                            catch
                            {
                                setSpreadErrorColor(wkSheet, rowIdx, 1);

                                this.Tab_Property.SelectedTab = page;

                                if (isDispMessage)
                                {
                                    throw;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }

                        try
                        {
                            // checkSpreadInput marks the cell itself before throwing, so this
                            // catch only selects the tab.
                            checkSpreadInput(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: 1, row: row);
                        }
                        catch
                        {
                            this.Tab_Property.SelectedTab = page;

                            if (isDispMessage)
                            {
                                throw;
                            }
                            else
                            {
                                return false;
                            }
                        }

                        // For type "7" combo cells, Value holds the chosen SAIBAN_RULE_ID and Text
                        // the displayed value used in the message.
                        if ("7".Equals(komokuShubetu) && cel.CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
                        {
                            var saibanKeyValue = ConvertUtility.ToString(cel.Value, "");
                            var saibanValue = val;
                            if (!string.IsNullOrWhiteSpace(saibanKeyValue))
                            {
                                var saibanLst = (DataTable)row[COLUMNS.SAIBAN_LIST.ToString()];

                                // The chosen rule id must exist in the row's SAIBAN_LIST, because
                                // [0] throws otherwise.
                                DataRow saibanRow = saibanLst.Select(string.Format("SAIBAN_RULE_ID = '{0}'", saibanKeyValue))[0];
                                string zokGrpId = saibanRow[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString();
                                string zokGrpNm = saibanRow[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()].ToString();

                                var filters = string.Format("ZOKUSEI_GROUP_ID = '{0}' and DEL_FLG = '{1}'", zokGrpId, "0");

                                DataTable zokGrpKomokuLst = (DataTable)this.propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];

                                // The rule's attribute group must still have at least one item
                                // with DEL_FLG "0" in the displayed item list; otherwise E0080
                                // names the chosen value and the group.
                                var zokGrpkomokuLstSel = zokGrpKomokuLst.Select(filters);
                                if (zokGrpkomokuLstSel.Length == 0)
                                {
                                    setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: 1);

                                    try
                                    {
                                        throw new Stec.Common.Exception.LogicException("E0080",
                                            new string[]
                                            {
                                                saibanValue,
                                                zokGrpNm
                                            });
                                    }
                                    catch
                                    {
                                        this.Tab_Property.SelectedTab = page;

                                        if (isDispMessage)
                                        {
                                            throw;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }


                    rowIdx++;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks one spread cell according to the row's KOMOKU_BUNRUI, marks the cell and throws a
        /// LogicException on failure. Types 2, 3 and 4, and any type not listed, pass without
        /// checks. StatusMessage is cleared first on every call.
        /// </summary>
        protected void checkSpreadInput(FarPoint.Win.Spread.SheetView wkSheet, int rowIdx, int colIdx, DataRow row)
        {
            this.StatusMessage = "";
            var itemName = string.Format(
                                "{0} : {1}",
                                ConvertUtility.ToString(row[string.Format("{0}", COLUMNS.ZOKUSEI_GROUP_NAME)], ""),
                                ConvertUtility.ToString(row[string.Format("{0}", COLUMNS.ZOKUSEI_KOMOKU_NAME)], ""));

            string stringVal = "";
            int stringValLen = 0;

            // The raw column value goes through Convert.ToInt32, which throws for values that are
            // not numeric and InvalidCastException for DBNull.
            switch (System.Convert.ToInt32(row[string.Format("{0}", TBM_ZOKUSEI_KOMOKU.KOMOKU_BUNRUI)]))
            {
                case 1: // 文字列
                    stringVal = wkSheet.Cells[rowIdx, colIdx].Text;
                    // The byte count is compared with the cell's own MaxLength, so the cell must
                    // be a TextCellType. With MaxLength 10 and text counting 12 bytes, E0004 is
                    // thrown with "10" and "12".
                    if (StringUtility.GetByteCount(stringVal) > ((FarPoint.Win.Spread.CellType.TextCellType)wkSheet.Cells[rowIdx, colIdx].CellType).MaxLength)
                    {
                        setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: colIdx);

                        throw new Stec.Common.Exception.LogicException(
                            "E0004",
                            new string[] {
                                itemName,
                                ((FarPoint.Win.Spread.CellType.TextCellType)wkSheet.Cells[rowIdx, colIdx].CellType).MaxLength.ToString(),
                                StringUtility.GetByteCount(stringVal).ToString()
                            }
                        );
                    }

                    if (OptionSettings.IsCheckHalfSizeStrict())
                    {
                        // When the strict option is on, full-width digits and full-width Latin
                        // letters are rejected. "Ａ1" fails, while "A1" passes.
                        if (System.Text.RegularExpressions.Regex.IsMatch(stringVal, "[０-９Ａ-Ｚａ-ｚ]"))
                        {
                            setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: colIdx);

                            throw new Stec.Common.Exception.LogicException(
                                "E0122",
                                new string[] { itemName });
                        }
                    }
                    break;

                case 2: // 整数
                    break;

                case 3: // 小数
                    break;

                case 4: // 日付
                    break;

                case 5: // メモ
                    stringVal = wkSheet.Cells[rowIdx, colIdx].Text;

                    // Memo text has a fixed 1024-byte limit, whatever the cell's own settings.
                    if (StringUtility.GetByteCount(stringVal) > 1024)
                    {
                        setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: colIdx);

                        throw new Stec.Common.Exception.LogicException(
                            "E0004",
                            new string[]
                            {
                                itemName,
                                1024.ToString(),
                                StringUtility.GetByteCount(stringVal).ToString()
                            }
                        );
                    }
                    break;
                case 6: // ファイル
                    stringVal = wkSheet.Cells[rowIdx, colIdx].Text;
                    stringValLen = StringUtility.GetByteCount(stringVal);

                    // File items use the same fixed 1024-byte limit as memo items.
                    if (stringValLen > 1024)
                    {
                        setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: colIdx);

                        throw new Stec.Common.Exception.LogicException(
                            "E0004",
                            new string[]
                            {
                                itemName,
                                1024.ToString(),
                                StringUtility.GetByteCount(stringVal).ToString()
                            }
                        );
                    }
                    break;

                case 11: // 改訂番号
                    stringVal = wkSheet.Cells[rowIdx, colIdx].Text;

                    // The text must match a KAITEI_NO row in kaiteiNoValueList. E0124 is thrown
                    // with a one-element array whose entry is null.
                    if (!validateKaiteiNo(stringVal))
                    {
                        setSpreadErrorColor(wkSheet: wkSheet, rowIdx: rowIdx, colIdx: colIdx);

                        throw new Stec.Common.Exception.LogicException(
                            "E0124",
                            new string[1]
                        );
                    }
                    break;
            }
        }

        /// <summary>
        /// 改定番号チェック
        /// </summary>
        /// <param name="value">改定番号の値</param>
        /// <returns>改定番号に存在するかどうか。</returns>
        protected virtual bool validateKaiteiNo(string value)
        {
            // Counts rows whose KAITEI_NO equals the value. With no list, or an empty one, every
            // value fails, including blank text.
            long i = 0;

            if (kaiteiNoValueList != null && kaiteiNoValueList.Rows.Count > 0)
            {
                i = kaiteiNoValueList.Select(string.Format("{0} = '{1}'", TBM_KAITEI_NO.KAITEI_NO, value)).Length;
            }

            return i > 0;
        }

        protected void setSpreadErrorColor(FarPoint.Win.Spread.SheetView wkSheet, int rowIdx, int colIdx)
        {
            // resetSpreadErrorColor finds marked cells by this exact color, so marking and
            // resetting must use the same constant.
            wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        protected void resetSpreadErrorColor(FarPoint.Win.Spread.SheetView sheet)
        {
            for (int i = 0; i < sheet.RowCount; i++)
            {
                for (int j = 0; j < sheet.ColumnCount; j++)
                {
                    // Only cells carrying the error color change; any other background is left as
                    // is.
                    if (sheet.Cells[i, j].BackColor == DmsConstColor.ERROR_BACK_COLOR)
                    {
                        // The restored color follows row parity: row 3 becomes LightGray, row 2
                        // becomes SPREAD_NOT_INPUT_BACK_COLOR.
                        sheet.Cells[i, j].BackColor = (i % 2 == 1 ? Color.LightGray : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR);
                    }
                }
            }
        }

        /// <summary>
        /// 資料名の文字数チェック
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="val">値</param>
        /// <returns>true/false</returns>
        protected virtual bool chkRecordName(string itemName, string val, bool isDispMessage = true)
        {
            // Runs three checks in order, and the first failure returns false: not blank, at most
            // 256 bytes, then no character from the banned set. The message is shown only when
            // isDispMessage is true.
            if (string.IsNullOrWhiteSpace(val))
            {
                if (isDispMessage) DMSMessageBox.ShowMessage("E0001", itemName);
                return false;
            }

            if (StringUtility.GetByteCount(val) > 256)
            {
                if (isDispMessage) ShowMessage("E0004", itemName, 256.ToString(), StringUtility.GetByteCount(val).ToString());
                return false;
            }

            // Rejects any of \ / : * ? " < > | anywhere in the value.
            if (Regex.IsMatch(val, @"[\\/:*?""<>|]"))
            {
                if (isDispMessage) ShowMessage("E0113", itemName, "\\/:*?\\<>|");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 使用禁止文字の条件に合致するかチェックします。
        /// <para>\ / : *  ? " &lt; &gt; |</para>
        /// </summary>    
        /// <param name="ctr">ダイアログボックスに表示するコントロール</param>
        /// <param name="val">チェック文字列</param>
        /// <param name="messageArgs">メッセージパラメータ</param>
        /// <exception cref="Stec.Common.Exception.LogicException"/>
        private void chkBanChar(DmsUserControl ctr, string val, string[] messageArgs)
        {
            // Uses the same banned set as chkRecordName. On a match the control is colored and
            // focused before E0113 is thrown with the caller's message arguments.
            if (Regex.IsMatch(val, @"[\\/:*?""<>|]"))
            {
                ctr.SetErrorColor();
                ctr.Focus();
                throw new Stec.Common.Exception.LogicException("E0113", messageArgs);
            }
        }

        /// <summary>
        /// 全体入力チェック
        /// </summary>
        protected bool checkAllData(out int pageNo, out int kaiteiNo, out string pageName, string procName)
        {
            // pageNo and kaiteiNo stay -1 on success, while pageName keeps whatever the last
            // checkKomokuList call wrote.
            pageNo = -1;
            kaiteiNo = -1;
            pageName = "";

            foreach (DataRow dr in this.propertiesListUpdate.Rows)
            {
                // 更新対象の普通以外
                if (!("1".Equals(dr["UPD_STATUS"]) || "2".Equals(dr["UPD_STATUS"])))
                {
                    continue;
                }

                // The stored name only labels messages. The value checked for the name rule is
                // RECORD_NAME_MOD.
                string recordName = dr["RECORD_NAME"].ToString();

                if (OptionSettings.IsRecordNameEditable())
                {
                    string newName = dr["RECORD_NAME_MOD"].ToString();
                    string itemName = DmsLanguage.GetText(LabelId.LABEL_0112) + " : " + DmsLanguage.GetText(LabelId.LABEL_0433);
                    if (!string.IsNullOrWhiteSpace(recordName))
                    {
                        // With a stored name "A", the label becomes "A - " followed by the
                        // LABEL_0112 and LABEL_0433 texts.
                        itemName = recordName + " - " + itemName;
                    }

                    // 名称変更可の場合
                    if (!chkRecordName(itemName, newName))
                    {
                        // pageNo is the 1-based position in propertiesListUpdate, counting skipped
                        // rows too. int.Parse throws FormatException if KAITEI_NO is not an
                        // integer.
                        pageNo = this.propertiesListUpdate.Rows.IndexOf(dr) + 1;
                        kaiteiNo = int.Parse(dr["KAITEI_NO"].ToString());
                        return false;
                    }
                }

                DataTable komokuList = (DataTable)dr[COLUMNS.KOMOKU_LIST.ToString()];
                DataTable fileList = (DataTable)dr["KANREN_FILE_LIST"];

                // Checks the record's attribute items. checkKomokuList sets pageName through its
                // out parameter, which is returned with the failing position.
                if (!checkKomokuList(recordName, komokuList, out pageName))
                {
                    pageNo = this.propertiesListUpdate.Rows.IndexOf(dr) + 1;
                    kaiteiNo = int.Parse(dr["KAITEI_NO"].ToString());
                    return false;
                }

                // File lists are checked in every mode except GAMEN.EDIT, and a failure reports
                // the page name "File".
                if (!(this.gamenMode == GAMEN.EDIT))
                {
                    if (!checkFileList(recordName, fileList, procName))
                    {
                        pageNo = this.propertiesListUpdate.Rows.IndexOf(dr) + 1;
                        kaiteiNo = int.Parse(dr["KAITEI_NO"].ToString());
                        pageName = "File";
                        return false;
                    }
                }
            }

            return true;
        }
    }
}

#region u30a4u30f3u30ddu30fcu30c8u6587

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DrawingManagement.Data;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.IO;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Saiban;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;
using Stec.Common.Log;
using DrawingManagementCommon.Error;

using DrawingManagementCommon.Files;

#endregion

namespace DrawingManagement.Window {
    public partial class G0005_SaibanToroku : DmsBaseForm {
        #region u5217u6319u8209
        /// <summary>
        /// u30b9u30d7u30c3u30c9u5217INDEX
        /// </summary>
        protected enum COLUMNS {
            #region u5fc5u9808
            /// <summary>u901au3057N0</summary>
            NO,
            /// <summary>u30b9u30c6u30fcu30bfu30b9u30edu30b4</summary>
            STATUS,
            /// <summary>u30b9u30c6u30fcu30bfu30b9u540d</summary>
            STATUS_NAME,
            /// <summary>
            /// Members take implicit values from their position (NO is 0, so BTN_SAIBAN is 3), so
            /// inserting or reordering members shifts the value of every later one.
            /// </summary>
            BTN_SAIBAN,
            /// <summary>u53c2u7167u30dcu30bfu30f3</summary>
            BTN_REFERENCE,
            /// <summary>u767bu9332u30dcu30bfu30f3</summary>
            BTN_UPLOAD,
            /// <summary>
            /// BTN_CHECKIN is 6 and SAIBAN_VALUE is 7 by position; adding a member before them
            /// changes both values.
            /// </summary>
            BTN_CHECKIN,
            SAIBAN_VALUE,
            #endregion
        }

        /// <summary>
        /// u30b3u30f3u30c6u30adu30b9u30c8u30e1u30cbu30e5u30fcu9805u76ee
        /// </summary>
        protected enum CONTEXT_MENU {
            #region u5fc5u9808
            /// <summary>u30d5u30a1u30a4u30ebu3092u958bu304f</summary>
            OPEN_FILE,
            /// <summary>u533au5207u308a</summary>
            BORDER0,
            /// <summary>u30bbu30ebu30d2u30bau30d5u30a1u30a4u30ebu306eu30d1u30b9u3092u30b3u30d4u30fc</summary>
            COPY_CELL,
            /// <summary>u884cu3092u30b3u30d4u30fc</summary>
            COPY_ROW,
            /// <summary>u884cu3092u8cbcu308au4ed8u3051</summary>
            PASTE_ROW,
            /// <summary>u533au5207u308a</summary>
            BORDER1,
            /// <summary>u884cu3092u8ffdu52a0</summary>
            ADD_ROW,
            /// <summary>u884cu3092u8907u6570u8ffdu52a0</summary>
            ADD_MULTI_ROW,
            /// <summary>u884cu3092u524au9664</summary>
            DEL_ROW,
            #endregion
        }

        /// <summary>
        /// Values run from 0 (KOMOKU_ID) to 4 (VISIBLE) in declaration order; any code that uses
        /// them as positions depends on this order.
        /// </summary>
        protected enum listConfIdx {
            #region u5fc5u9808
            /// <summary>u9805u76eeID</summary>
            KOMOKU_ID,
            /// <summary>u30e9u30d9u30ebID</summary>
            LABEL_ID,
            /// <summary>u5165u529bu30bfu30a4u30d7</summary>
            INPUT_TYPE,
            /// <summary>u5e45</summary>
            WIDTH,
            /// <summary>u8868u793a</summary>
            VISIBLE,
            #endregion
        }

        /// <summary>
        /// Members get their values by position, from ProcType at 0 up to NotCloseBtn at 17;
        /// MinKaiteiNo, for example, is 11.
        /// </summary>
        protected enum REQ_PARAMS {
            #region u5fc5u9808
            /// <summary>u30d5u30a1u30a4u30ebu53d6u5f97u533au5206JSONu30ecu30b3u30fcu30c9</summary>
            ProcType,
            /// <summary>u691cu7d22JSONu30ecu30b3u30fcu30c9</summary>
            FileListForSerach,
            /// <summary>u5c5eu6027u30b0u30e9u30d7u66f4u65b0u7528JSON</summary>
            ZokuseiGroupList,
            /// <summary>u30b3u30f3u30c8u30edu30fcu30ebu64cdu4f5cu533au5206u6587u5b57u5217</summary>
            ValueKbnMainList,
            /// <summary>u627fu8a8du30d5u30e9u30b0</summary>
            ShoninFlgInfo,
            /// <summary>
            /// Has no summary of its own; its value is 5, set by its position between ShoninFlgInfo
            /// and DispColumnList.
            /// </summary>
            SaibanRuleList,
            /// <summary>u30abu30e9u30e0u8a2du5b9aJSONu30ecu30b3u30fcu30c9</summary>
            DispColumnList,
            /// <summary>u63a1u756aJSONu30ecu30b3u30fcu30c9</summary>
            SaibanList,
            /// <summary>MAXu63a1u756au5024</summary>
            MaxCount,
            /// <summary>u30a8u30e9u30fcu30b3u30fcu30c9:u30e1u30c3u30bbu30fcu30b8</summary>
            ErrorList,
            /// <summary>u30b7u30b9u30c6u30e0u65e5u6642</summary>
            Sysdate,

            /// <summary>
            /// Has no summary of its own; its value is 11, directly after Sysdate.
            /// </summary>
            MinKaiteiNo,
            /// <summary>記録名編集許可</summary>
            RecordNameEditable,
            /// <summary>ファイル確認結果（ファイルID）</summary>
            CheckFile,
            /// <summary>対応する子記録（属性グループ名）</summary>
            TaioChildRecord,
            /// <summary>記録状態</summary>
            RecordStatus,
            /// <summary>フォルダ作成区分</summary>
            FolderOrgKbn,
            /// <summary>閉じるボタン非表示</summary>
            NotCloseBtn,
            #endregion
        }
        #endregion

        #region u30a4u30d9u30f3u30c8u30cfu30f3u30c9u30e9

#pragma warning disable CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059
        /// <summary>
        /// Runs when the form is first shown and does nothing in the designer. It builds the rows,
        /// then the grid, then the control states, in that order, because each step reads what the
        /// previous one set up.
        /// </summary>
        private async void G0005_SaibanToroku_Shown(object sender, EventArgs e) {
            if (this.DesignMode) { return; }

            try {
                // Null group and folder parameters become empty strings, so every later step sees
                // a string rather than null.
                if (prmZokuseiGroupId == null) {
                    prmZokuseiGroupId = "";
                }
                if (prmFolderId == null) {
                    prmFolderId = "";
                }

                // The option is read once here and kept in a field, before the grid is built.
                this.isRecordNameEditable = OptionSettings.IsRecordNameEditable();

                // Creates the empty _searchList before either branch below adds rows through
                // _searchList.NewRow.
                this.newSearchList();

                // A file list takes priority over a record ID list. If both are null, _searchList
                // stays empty, and a single blank grid row is added further down.
                if (prmFileList != null) {
                    //===============================================
                    //u691cu7d22u7d50u679cu3092_searchListu306bu683cu7d0d
                    //===============================================
                    this.addFileList(prmFileList, true);

                } else if (prmRecordIdList != null) {
                    // Blank or whitespace IDs are skipped, so a list of {"A", " ", "B"} yields two
                    // rows.
                    foreach (var recordId in prmRecordIdList) {
                        if (string.IsNullOrWhiteSpace(recordId)) continue;

                        // Each row carries only a record ID. FILE_ID and LOCAL_PATH are set to
                        // empty strings, so later checks on LOCAL_PATH see "" and not DBNull.
                        DataRow dr = _searchList.NewRow();
                        dr[TBW_RECORD.RECORD_ID.ToString()] = recordId;
                        dr[TBW_FILE.FILE_ID.ToString()]     = "";
                        dr["LOCAL_PATH"]                    = "";
                        _searchList.Rows.Add(dr);
                    }
                }

                // u30d5u30a9u30eb u30c0u30eau30b9u30c8u3092u8868u793a
				if (getDispData()) {
					// The grid is initialised only after getDispData succeeds, because initSpread
					// works from the data that call loads.
					initSpread();

					// Existing rows are bound to the grid through setListData; with none, one
					// empty row is added so the user has a line to enter data in.
					if (_searchList.Rows.Count > 0) {
                        setListData();
				    } else {
                        // u7a7au767du884cu3092u8ffdu52a0
                        addSpreadNewRow();
                    }

                    //×u30dcu30bfu30f3u5217u306eu30d8u30c3u30c0u30fcu90e8u5206u306bu8aacu660eu3092u8ffdu52a0
                    adjustCellHeaders();

                    // u753bu9762u5236u5fa1u8a2du5b9a
                    setEnabledControl();

                } else {
                    // When the display data cannot be loaded, this handler only clears isOpen; the
                    // combo handler closes the form in the same case.
                    isOpen = false;
                }
            } catch (Exception ex) {
                //u4e88u671fu3057u306au3044u30a8u30e9u30fcu53d1u751f
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
#pragma warning restore CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059

        #region u5c5eu6027u30b0u30eau30c3u30d7u30a4u30d9u30f3u30c8
#pragma warning disable CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059
        /// <summary>
        /// Reloads the whole list and grid for the newly selected attribute group.
        /// </summary>
        private async void Cmb_ZokuseiGroup_SelectedValueChanged(object sender, EventArgs e) {
            Console.WriteLine(string.Format("{0}", Cmb_ZokuseiGroup.SelectedIndex));

            if (this.DesignMode) { return; }

            try {
                // Returns early while initFlg is set, so no reload happens while that flag is on.
                if (initFlg) { return; }

                // The cast requires SelectedValue to be a string or null. Any other type throws
                // InvalidCastException, which the catch below sends on.
                prmZokuseiGroupId = (string)Cmb_ZokuseiGroup.SelectedValue;
                // The folder ID is reset to empty whenever the group changes, so the reload does
                // not use the previous folder.
                prmFolderId = string.Empty;

                // u5c5eu6027u30b0u30eau30c3u30d7u3001u30d5u30a9u30ebu30c0u3001u753bu9762u30cfu30f3u30c9u30eau30f3u30b0u304cu7570u306au308brecordIdu306eu30eau30b9u30c8u3092u30ecu30b3u30fcu30c9u3057u76f4u3057u307eu3059u3002
                recollectSearchList();

                // u30d5u30a9u30eb u30c0u30eau30b9u30c8u3092u8868u793a
				if (getDispData()) {
					// Same sequence as in the Shown handler: init grid, then fill it or add a
					// blank row, then adjust headers; control states are not set again here.
					initSpread();
				    // An empty list after recollection still leaves one blank row in the grid.
				    if (_searchList.Rows.Count > 0) {
                        setListData();
				    } else {
                        // u7a7au767du884cu3092u8ffdu52a0
                        addSpreadNewRow();
                    }

                    //×u30dcu30bfu30f3u5217u306eu30d8u30c3u30c0u30fcu90e8u5206u306bu8aacu660eu3092u8ffdu52a0
                    adjustCellHeaders();

                } else {
					// Unlike the Shown handler, a failed data load here closes the form.
					Close();
				}
            } catch (Exception ex) {
                //u4e88u671fu3057u306au3044u30a8u30e9u30fcu53d1u751f
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
#pragma warning restore CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059
        #endregion

        #region u63a1u756au30dcu30bfu30f3u5217u30a4u30d9u30f3u30c8
#pragma warning disable CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059
        /// <summary>
        /// Handles a button click in the grid. The caption text of the edited cell is compared with
        /// localized labels to pick the action; text that matches none of them does nothing.
        /// </summary>
        private async void Spd_SaibanList_EditChange(object sender, EditorNotifyEventArgs e) {
            try {
                SheetView sheet = Spd_SaibanList.ActiveSheet;

                // Error colours on the combo and the grid are cleared first, so only problems
                // found during this click stay highlighted.
                Cmb_ZokuseiGroup.ResetErrorColor();

                //u5165u529bu30a8u30e9u30fcu30bbu30ebu8272u3092u89e3u9664
                resetSpreadErrorColor(sheet);

                // u30dcu30bfu30f3u30bbu30ebu306eu30c6u30adu30b9u30c8u3092u53d6u5f97u3057u3001u51e6u7406u3092u5206u5c90
                string _cellType = e.EditingControl.Text;
                // The numbering action: it validates the combo and the clicked row, asks for
                // confirmation, then numbers that one row.
                if (_cellType.Equals(DmsLanguage.GetText(LabelId.PRINT_NO).ToString())) {
                    /*===============================================================================
                     * u63a1u756au30dcu30bfu30f3u30cfu30f3u30c9u30eau30f3u30b0
                     *===============================================================================*/
                    StecLogger.Info("採番ボタン処理開始");

                    //u6642u9593u8a08u6e2cu7528Stopwatch
                    Stopwatch sw = new Stopwatch();
                    // Timing covers validation, the dialog and numbering. Because the log below
                    // uses Minutes, Seconds and Milliseconds rather than totals, 75.5 s logs as 1,
                    // 15, 500, and any whole hours are not shown.
                    sw.Start();

                    //u5fc5u9808u30c1u30a7u30c3u30af,u5165u529bu30c1u30a7u30c3u30af
                    Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.FILE_TYPE), Cmb_ZokuseiGroup);
                    // A row that fails checkSpreadRequired throws E0093, which ends the handler in
                    // the catch block, so no dialog is shown and no timing is logged.
                    if (!checkSpreadRequired(e.Row)) {
                        throw new LogicException("E0093");
                    }

                    // The request list always holds exactly one item, built from the clicked row.
                    List<DmsSaibanItem> dmsSaibanItemList = new List<DmsSaibanItem>();
                    dmsSaibanItemList.Add(setRequestRecord(e.Row));

                    // u78bau8a8du30c0u30a4u30a2u30edu30b0
                    if (DialogResult.Yes == DMSMessageBox.ShowMessage("Q0019")) {
                        // u63a1u756au51e6u7406u3092u5b9fu884c
                        saiban(_cellType, dmsSaibanItemList);

                    } else {
                        // When the user declines, only the cancel is logged; the stopwatch is
                        // still stopped and the elapsed time still logged.
                        StecLogger.Info("採番ボタン処理キャンセル");

                    }
                    //u51e6u7406u7d42u4e86
                    sw.Stop();
                    TimeSpan ts = sw.Elapsed;
                    StecLogger.Info(string.Format("採番ボタン処理終了 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds));

                } else if (_cellType.Equals(DmsLanguage.GetText(LabelId.CHANGE_FILE).ToString())) {
                    /*===============================================================================
                     * u30d5u30a1u30a4u30ebu5909u66f4u30dcu30bfu30f3u30cfu30f3u30c9u30eau30f3u30b0
                     *===============================================================================*/
                    ChangeFile(e.Row);

                } else if (_cellType.Equals(DmsLanguage.GetText(LabelId.UPLOAD).ToString())) {
                    /*===============================================================================
                     * u767bu9332u30dcu30bfu30f3u30cfu30f3u30c9u30eau30f3u30b0
                     *===============================================================================*/
                    string fileName = sheet.Cells[e.Row, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value?.ToString();
                    // Upload requires a file name. The cell is coloured as an error, and the
                    // exception message gets the column header text as its argument.
                    if (string.IsNullOrWhiteSpace(fileName)) {
                        //u30d5u30a1u30a4u30abu540du304cu5165u529bu3055u308cu3066u3044u306au3044u5834u5408
                        setSpreadErrorColor(sheet, e.Row, colIdxList[TBW_FILE.FILE_NAME.ToString()]);
                        throw new LogicException("E0002", sheet.ColumnHeader.Cells[0, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Text);
                    }

                    // Relies on grid row e.Row matching row e.Row of the bound DataTable.
                    DataRow tmpRow = ((DataTable)Spd_SaibanList.DataSource).Rows[e.Row];
                    // With no local file chosen, a message is shown and the handler returns
                    // without throwing, so nothing is reported as an exception.
                    if (string.IsNullOrWhiteSpace(tmpRow["LOCAL_PATH"].ToString())) {
                        // u30d5u30a1u30a4u30ebu672au9078u629eu308fu30e1u30c3u30bbu30fcu30b8
                        DMSMessageBox.ShowMessage("E0069");
                        return;
                    }

                    var itemList = new List<DmsFileUploadItem>();
                    var tmpItem = new DmsFileUploadItem(tmpRow);
                    // Items built from this button path get Drag_Drop_Flag "0".
                    tmpItem.Drag_Drop_Flag = "0";
                    itemList.Add(tmpItem);

                    //u30d5u30a9u30ebu30c0u5b59u30c1u30a7u30c3u30afu3084u30d5u30a1u30a4u30ebu540du30c1u30a7u30c3u30afu306au3069u3055u308cu307eu3067u306eu30c1u30a7u30c3u30afu3092u884cu3046
                    //u4e0du5099u30c1u30a7u30c3u30afu7528u306eu30eau30b9u30c8u3092u4f5cu6210
                    if (!checkBeforeUpload(_cellType, itemList)) {
                        // checkBeforeUpload returning false stops the upload with no exception.
                        return;
                    }

                    //u767bu9332u51e6u7406
                    if (uploadFile(_cellType, itemList, false)) {
                        //u30dcu30bfu30f3u30b3u30f3u30c8u30edu30fcu30ebu3092u518du8a2du5b9a
                        setRecordControl(e.Row);
                        //ToDou304cu66f4u65b0u3055u308cu305fu53efu80fdu6027u304cu3042u308bu306au3089ToDou4e00u89a7u3092u518du8aadu307fu8fbcu3080
                        isTodoRefresh = true;
                    }

                } else if (_cellType.Equals(DmsLanguage.GetText(LabelId.CHECK_IN).ToString())) {
                    // Starts as true, so a row with no local file goes straight to check-in
                    // without an upload.
                    bool isUpSuccessOrNoLocalFile = true;

		            // Same row-alignment rule as the upload branch: grid row e.Row must be
		            // DataTable row e.Row.
		            DataRow recordRow = ((DataTable)Spd_SaibanList.DataSource).Rows[e.Row];

                    // Only when a local file is set does the branch run the upload path: a
                    // file-name check, checkBeforeUpload, then uploadFile.
                    if (!string.IsNullOrWhiteSpace(recordRow["LOCAL_PATH"].ToString())) {
                        string fileName = sheet.Cells[e.Row, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value?.ToString();
                        if (string.IsNullOrWhiteSpace(fileName)) {
                            //u30d5u30a1u30a4u30abu540du304cu5165u529bu3055u308cu3066u3044u306au3044u5834u5408
                            setSpreadErrorColor(sheet, e.Row, colIdxList[TBW_FILE.FILE_NAME.ToString()]);
                            throw new LogicException("E0002", sheet.ColumnHeader.Cells[0, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Text);
                        }

                        var itemList = new List<DmsFileUploadItem>();
                        var tmpItem = new DmsFileUploadItem(recordRow);
                        tmpItem.Drag_Drop_Flag = "0";
                        itemList.Add(tmpItem);

                        //u30d5u30a9u30ebu30c0u5b59u30c1u30a7u30c3u30afu3084u30d5u30a1u30a4u30ebu540du30c1u30a7u30c3u30afu306au3069u3055u308cu307eu3067u306eu30c1u30a7u30c3u30afu3092u884cu3046
                        if (!checkBeforeUpload(_cellType, itemList)) {
                            // A failed pre-upload check returns before check-in, so the record is
                            // not checked in.
                            return;
                        }

                        // A failed upload leaves the flag false, which skips the check-in below.
                        isUpSuccessOrNoLocalFile = uploadFile(_cellType, itemList, false);
                    }

                    if (isUpSuccessOrNoLocalFile) {
                        string recordId = recordRow[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        checkInRecord(recordId);

                        //ToDou304cu66f4u65b0u3055u308cu305fu53efu80fdu6027u304cu3042u308bu306au3089ToDou4e00u89a7u3092u518du8aadu307fu8fbcu3080
                        isTodoRefresh = true;

				    }
                }

            } catch (Exception ex) {
                //u4e88u671fu3057u306au3044u30a8u30e9u30fcu53d1u751f
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
#pragma warning restore CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307e u3059
        #endregion

        #region u753bu9762u3012u30e6u30fcu30b6u540cu671fu30a4u30d9u30f3u30c8
#pragma warning disable CS1998 // u975eu540cu671fu30e1u30bdu30c3u30c9u306f 'await' u6f14u7b97u5b50u304cu306au3044u305fu3081u3001u540cu671fu7684u306bu5b9fu884cu3055u308cu307eu3059

        private async void G0005_SaibanToroku_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                List<DmsCommonConstValue.FOLDER_TYPE> refreshPartsList = new List<DmsCommonConstValue.FOLDER_TYPE>();

                if (isTodoRefresh) {
                    refreshPartsList.Add(DmsCommonConstValue.FOLDER_TYPE.TODO);
                }

                // Refresh is called only when at least one part was collected. The owner is taken
                // from Owner, or OwnerForm when Owner is null, and must be a G0002_Main; otherwise
                // the cast throws and the catch sends the exception.
                if (refreshPartsList.Count > 0) {
                    //u8996u7a3fu753bu9762u3092u518du691cu7d22u3059u308b
                    ((G0002_Main)(Owner ?? OwnerForm)).Refresh(refreshPartsList);
                }
            } catch (Exception ex) {
                //u4e88u671fu3057u306au3044u30a8u30e9u30fcu53d1u751f
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        #endregion


        #endregion
    }
}

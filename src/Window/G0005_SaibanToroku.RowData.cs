/*
 * Fills the rows of the spread sheet Spd_SaibanList from data rows, builds blank rows for new
 * entries, and reads rows back into DmsSaibanItem objects for sending. setDetailsData and
 * addSpreadNewRow both write a row and then rely on setRecordControl, which reads the row's STATUS
 * cell to lock or unlock the row's buttons and attribute cells. setRequestRecord and
 * checkSpreadRequired walk the same attribute list, _dispColumnList, to validate and collect each
 * attribute cell. Every cell is found through the shared colIdxList dictionary, keyed by column
 * name, so a name missing from it throws KeyNotFoundException. The approval-flag attribute is
 * filled from the selected attribute group instead of from row data whenever isDispShoninFlg
 * returns true.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Saiban;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Velmeren.Common.Exception;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrawingManagement.Window
{
    public partial class G0005_SaibanToroku : DmsBaseForm
    {
        #region スプレッド追加、編集

        /// <summary>
        /// 指定したシートの行に情報を編集する
        /// </summary>
        /// <param name="wkSheet">設定するシート</param>
        /// <param name="rowIdx">設定する行</param>
        /// <param name="row">設定値</param>
        protected virtual void setDetailsData(SheetView wkSheet, int rowIdx, DataRow row)
        {
            // Each key is an enum member's ToString, so the name must match both a colIdxList
            // entry and a DataRow column; an unknown DataRow column name throws ArgumentException.
            wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.RECORD_ID.ToString()]].Value = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
            wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.KAITEI_NO.ToString()]].Value = row[TBW_RECORD.KAITEI_NO.ToString()].ToString();
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.OI_NO.ToString()]].Value = row[TBW_FILE.OI_NO.ToString()].ToString();
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_ID.ToString()]].Value = row[TBW_FILE.FILE_ID.ToString()].ToString();
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.ZUMEN_NAME.ToString()]].Value = row[TBW_FILE.ZUMEN_NAME.ToString()].ToString();
            wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value = row["LOCAL_PATH"].ToString();
            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Value = row[COLUMNS.STATUS.ToString()].ToString();  //管理状態
            // NO is a 1-based display number taken from the sheet position, not from the data:
            // rowIdx 0 shows 1, and rowIdx 4 shows 5.
            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.NO.ToString()]].Value = rowIdx + 1;

            //ID記録件名項目に番号を入力した際に入力可能
            if (isRecordNameEditable)
            {
                // The null-conditional only guards a null reference; a DBNull value still becomes
                // an empty string through ToString.
                wkSheet.Cells[rowIdx, colIdxList[$"{COLUMNS.SAIBAN_VALUE}"]].Value = row[$"{COLUMNS.SAIBAN_VALUE}"]?.ToString();
            }

            // The status label is shown through a cell type built from the raw STATUS code, so
            // this cell gets a CellType rather than a Value.
            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS_NAME.ToString()]].CellType = getStatusNameCell(row[COLUMNS.STATUS.ToString()].ToString());
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].Value = row[TBW_FILE.PDF_CHANGE_KBN.ToString()].ToString();

            // ローカルパスがある場合はその情報、ない場合はDB情報
            if (!string.IsNullOrWhiteSpace(row["LOCAL_PATH"].ToString()))
            {
                // A non-blank LOCAL_PATH takes precedence over the stored values:
                // "C:\work\plan.dwg" yields FILE_NAME "plan.dwg" and DOC_KIND_KBN ".dwg", with the
                // leading dot that Path.GetExtension keeps.
                string localPath = row["LOCAL_PATH"].ToString();
                wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value = Path.GetFileName(localPath);
                wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.DOC_KIND_KBN.ToString()]].Value = Path.GetExtension(localPath);
            }
            else
            {
                wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value = row[TBW_FILE.FILE_NAME.ToString()].ToString();
                wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.DOC_KIND_KBN.ToString()]].Value = row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();

                //システム内のファイルを参照し、最終ダウンロードだった場合はパスを保持しておく

                if ("1" == row["LAST_DL_FLG"].ToString())
                {
                    // Only rows whose LAST_DL_FLG is exactly "1" look for a hidden copy of the
                    // file; any other value, including empty, skips this block.
                    DmsRecordFile hiddenFile = new DmsRecordFile();
                    // These read back the values written just above, so they hold the stored
                    // FILE_NAME and DOC_KIND_KBN strings.
                    string fileName = ((wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value).ToString());
                    string docKindKbn = ((wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.DOC_KIND_KBN.ToString()]].Value).ToString());

                    if (!string.IsNullOrWhiteSpace(docKindKbn))
                    {
                        // Strips the extension from its last occurrence: "plan.dwg" with ".dwg"
                        // gives "plan". The extension text must occur in the name; otherwise
                        // LastIndexOf returns -1 and Substring throws.
                        fileName = fileName.Substring(0, fileName.LastIndexOf(docKindKbn));
                    }

                    // TBW_FILE.RECORD_ID and TBW_RECORD.RECORD_ID both render as "RECORD_ID", so
                    // this reads the column written at the top of the method.
                    hiddenFile.RECORD_ID = ((wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.RECORD_ID.ToString()]].Value).ToString());
                    hiddenFile.FILE_NAME = fileName;
                    hiddenFile.DOC_KIND_KBN = docKindKbn;
                    hiddenFile.FILE_ID = ((wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_ID.ToString()]].Value).ToString());
                    // All four fields are set before SetHiddenPath is called, and HiddenFileExists
                    // and the Hidden_ properties are only read after it.
                    hiddenFile.SetHiddenPath();

                    if (hiddenFile.HiddenFileExists())
                    {
                        // Only the sheet cell is overwritten, not the DataRow. Because the cell is
                        // now non-blank, setRecordControl unlocks the upload button for status "1"
                        // or "2".
                        wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value = hiddenFile.Hidden_EditFilePath + Path.DirectorySeparatorChar + hiddenFile.Hidden_FileName;
                    }
                }
            }

            // Each row carries its attribute values as a nested DataTable; a value of any other
            // type throws InvalidCastException here.
            var zokuseiValueList = (DataTable)row["zokuseiValueList"];

            foreach (DataRow zokuseiValue in zokuseiValueList.Rows)
            {
                // The target column key joins group ID and item ID with no separator, e.g. "10"
                // and "3" give "103", which must match a colIdxList key.
                string columnKomoku = zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString() + zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

                // An attribute row with both IDs blank has no column and is skipped.
                if (string.IsNullOrWhiteSpace(columnKomoku))
                    continue;

                if (isDispShoninFlg())
                {
                    // The indexer throws KeyNotFoundException if DISP_FLG is "1" but the item-ID
                    // key is absent.
                    string compZokuKomoID = _shoninFlgInfo[$"{TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID}"];

                    if (zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString()].ToString() == compZokuKomoID)
                    {
                        // The approval value comes from the group currently chosen in
                        // Cmb_ZokuseiGroup, not from the row's stored value. shoninFlg[0] requires
                        // at least one matching group row.
                        var shoninFlg = _ZokuseiGroupList.Select($"ZOKUSEI_GROUP_ID='{Cmb_ZokuseiGroup.SelectedValue}'");
                        string value = shoninFlg[0][$"{TBM_ZOKUSEI_GROUP.SHONIN_FLG}"].ToString();
                        wkSheet.Cells[rowIdx, colIdxList[columnKomoku]].Value = value.Equals("1") ? true : false;

                        // Skips the general assignment below so the approval cell keeps its
                        // boolean.
                        continue;
                    }
                }

                //datatableに入らないので、先にCheckboxについて処理をしておく
                if (!zokuseiValue[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].ToString().Equals("4"))//チェックボックス
                {
                    // For non-checkbox attributes, Value receives the select ID and Text receives
                    // the stored value. lockZokuseiCell later relies on Text for combo cells.
                    wkSheet.Cells[rowIdx, colIdxList[columnKomoku]].Value = zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_SELECT_ID.ToString()].ToString();
                    wkSheet.Cells[rowIdx, colIdxList[columnKomoku]].Text = zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()].ToString();
                }
                else
                {
                    // Checkbox cells get a boolean: only "1" gives true; "0", empty or any other
                    // text gives false.
                    wkSheet.Cells[rowIdx, colIdxList[columnKomoku]].Value = zokuseiValue[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()].ToString().Equals("1") ? true : false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 承認情報表示フラグを確認する。
        /// </summary>
        /// <returns></returns>
        protected virtual bool isDispShoninFlg()
        {
            // With no approval info loaded, the approval column is treated like any other
            // attribute by both row writers.
            if (null == _shoninFlgInfo)
                return false;

            string value;
            // DISP_FLGを取得する。
            if (!(_shoninFlgInfo.TryGetValue("DISP_FLG", out value)))
                return false;

            // Only the exact string "1" enables it; a missing key or any other value yields false.
            return "1".Equals(value);  // DISP_FLG を判定
        }

        #region スプレッド新規追加

        /// <summary>
        /// 行の追加
        /// </summary>
        protected virtual void addSpreadNewRow()
        {
            // The new row is appended at index Rows.Count. With 3 existing rows, rowIdx is 3 and
            // NO is 4.
            SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            int rowIdx = wkSheet.Rows.Count;

            //スプレッドに1行追加
            wkSheet.AddRows(rowIdx, 1);

            //スプレッドの初期値を設定。
            wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.RECORD_ID.ToString()]].Value = "";  //レコードID //// 一旦空値で登録
            wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.KAITEI_NO.ToString()]].Value = "";  //改訂№             //// 一旦空値で登録
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.OI_NO.ToString()]].Value = "";        //親図番             //// 一旦空値で登録
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_ID.ToString()]].Value = "";      //ファイルID
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.ZUMEN_NAME.ToString()]].Value = "";   //図面名
            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.DOC_KIND_KBN.ToString()]].Value = ""; //ファイル拡張子
            wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value = "";                     //ローカルパス
            // Status "0" marks an entry not yet numbered; setRecordControl below picks its lock
            // layout from this text.
            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Value = "0";       //管理状態
            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.NO.ToString()]].Value = rowIdx + 1;     //No

            foreach (ZokuseiKomoku zokusei in _dispColumnList)
            {
                string bindCol = zokusei.BindColumnName();

                // Attributes without a sheet column are skipped here, unlike in setRecordControl
                // and lockZokuseiCell, which index colIdxList directly.
                if (!colIdxList.ContainsKey(bindCol))
                    continue;

                if (isDispShoninFlg())
                {
                    string compZokuKomoID = _shoninFlgInfo[$"{TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID}"];

                    if (zokusei.ZOKUSEI_KOMOKU_ID == compZokuKomoID)
                    {
                        var shoninFlg = _ZokuseiGroupList.Select($"ZOKUSEI_GROUP_ID='{Cmb_ZokuseiGroup.SelectedValue}'");
                        // Same rule as in setDetailsData: the selected group's SHONIN_FLG "1"
                        // checks the box, and anything else, including null, leaves it unchecked.
                        string value = shoninFlg[0][$"{TBM_ZOKUSEI_GROUP.SHONIN_FLG}"]?.ToString();
                        wkSheet.Cells[rowIdx, colIdxList[bindCol]].Value = "1".Equals(value) ? true : false;

                        continue;
                    }
                }

                if (DmsZokuseiType.CHECK_DIGIT == zokusei.getType())
                {
                    //空値の場合、改訂No(最初)を登録する。
                    if (string.IsNullOrWhiteSpace(zokusei.INIT))
                    {
                        // This writes into the shared ZokuseiKomoku object, so the blank INIT
                        // stays replaced for every later row and for any other code that reads
                        // _dispColumnList.
                        zokusei.INIT = _minKaiteiNo;
                    }
                }

                string init = zokusei.GetInitValue();

                // INPUT_TYPE "4" (checkbox) takes a boolean, "1" meaning checked. Types "6" and
                // "7" are set through Text, and every other type through Value.
                if ("4" == zokusei.INPUT_TYPE)
                {
                    wkSheet.Cells[rowIdx, colIdxList[bindCol]].Value = "1" == init;
                }
                else if ("6" == zokusei.INPUT_TYPE || "7" == zokusei.INPUT_TYPE)
                {
                    wkSheet.Cells[rowIdx, colIdxList[bindCol]].Text = init;
                }
                else
                {
                    wkSheet.Cells[rowIdx, colIdxList[bindCol]].Value = init;
                }
            }

            wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS_NAME.ToString()]].CellType = getStatusNameCell("0");       //管理状態表示名

            wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Value = "";     //ファイル名
            // PDF_CHANGE_KBN defaults to the KOMOKU_ID of the first row of _valueKbnMainList; when
            // that list is empty, the cell is left as is.
            if (_valueKbnMainList.Rows.Count > 0)
            {
                wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].Value = _valueKbnMainList.Rows[0]["KOMOKU_ID"].ToString();   //処理区分

            }
            // Must run after STATUS is written, because setRecordControl reads the STATUS cell
            // text to decide which cells to lock.
            setRecordControl(rowIdx);

            //スプレッド追加に伴い、リスト行も追加
            DataRow addRow = _searchList.NewRow();
            // Adds a matching row to _searchList so that its row count grows together with the
            // sheet's.
            addRow[COLUMNS.NO.ToString()] = rowIdx + 1;
            addRow[TBW_RECORD.RECORD_ID.ToString()] = "";
            addRow[TBW_FILE.FILE_NAME.ToString()] = "";
            addRow["LOCAL_PATH".ToString()] = "";
            _searchList.Rows.Add(addRow);
        }
        #endregion

        /// <summary>
        /// Sets the row's lock state from the STATUS cell text. In "0", the number-issuing and
        /// reference buttons are open and attribute cells stay editable. In "1" and "2", the
        /// layouts are the same: the number button is closed, check-in is open, upload opens only
        /// with a local path, and attributes are locked. "3" and any other text close every button,
        /// the file name and the processing class.
        /// </summary>
        protected virtual void setRecordControl(int rowIdx)
        {
            SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            switch (wkSheet.Cells[rowIdx, colIdxList[COLUMNS.STATUS.ToString()]].Text)
            {
                case "0":
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_SAIBAN.ToString()]].Locked = false;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_REFERENCE.ToString()]].Locked = false;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_CHECKIN.ToString()]].Locked = true;

                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //処理区分		2014/07/31    2.2.0 追加　権限処理


                    // This loop has no ContainsKey guard, so every displayed attribute needs a
                    // sheet column here.
                    foreach (ZokuseiKomoku zokusei1 in _dispColumnList)
                    {
                        string bindCol = zokusei1.BindColumnName();
                        // INPUT_TYPE "7" cells are coloured through LockBackColor, while every
                        // other type uses BackColor.
                        if (zokusei1.INPUT_TYPE.Equals("7"))
                        {
                            wkSheet.Cells[rowIdx, colIdxList[bindCol]].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                        }
                        else
                        {
                            wkSheet.Cells[rowIdx, colIdxList[bindCol]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //区分		2014/07/31    2.2.0 追加　権限処理

                        }
                    }
                    break;

                case "1":

                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_SAIBAN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_REFERENCE.ToString()]].Locked = false;
                    // LOCAL_PATH is always written as a string by both row writers, so Value is
                    // not null here. A blank path keeps the upload button locked, since there is
                    // no local file to send.
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value.ToString()))
                    {
                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = true;       //ローカルパスが空
                    }
                    else
                    {
                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = false;      //ローカルパスが空では無い
                    }
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_CHECKIN.ToString()]].Locked = false;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //区分		2014/07/31    
                    lockZokuseiCell(wkSheet, rowIdx);
                    break;

                case "2":
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_SAIBAN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_REFERENCE.ToString()]].Locked = false;
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[rowIdx, colIdxList["LOCAL_PATH"]].Value.ToString()))
                    {
                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = true;       //ローカルパスが空
                    }
                    else
                    {
                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = false;      //ローカルパスが空では無い
                    }
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_CHECKIN.ToString()]].Locked = false;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //区分		2014/07/31    
                    lockZokuseiCell(wkSheet, rowIdx);
                    break;
                case "3":
                    // Unlike "1" and "2", this state also locks the file name and processing-class
                    // cells, so the whole row becomes read-only.
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_SAIBAN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_REFERENCE.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_CHECKIN.ToString()]].Locked = true;

                    //ロックをかける列
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //区分		2014/07/31    


                    lockZokuseiCell(wkSheet, rowIdx);

                    return;

                default:
                    // Any status text other than "0" to "3", including empty, gets the same fully
                    // locked layout as "3".
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_SAIBAN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_REFERENCE.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_UPLOAD.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS.BTN_CHECKIN.ToString()]].Locked = true;

                    //ロックをかける列
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_NAME.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].Locked = true;
                    wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR; //区分		2014/07/31    


                    lockZokuseiCell(wkSheet, rowIdx);

                    return;
            }
        }

        /// <summary>
        /// Makes each displayed attribute cell read-only. Date, month and checkbox cells (types
        /// "2", "3" and "4") keep their cell type. Combo cells (type "6") first move their shown
        /// text into Value. Every other type becomes a plain text cell. All of them are then locked
        /// and given the not-input colour.
        /// </summary>
        protected virtual void lockZokuseiCell(SheetView wkSheet, int rowIdx)  //非活性
        {
            foreach (ZokuseiKomoku zokusei1 in _dispColumnList)
            {
                string bindCol = zokusei1.BindColumnName();

                switch (zokusei1.INPUT_TYPE)
                {
                    case "2":
                    case "3":
                    case "4":
                        break;

                    case "6":
                        // The Text must be read while the combo cell type is still in place;
                        // swapping the type first would lose the display string.
                        wkSheet.Cells[rowIdx, colIdxList[bindCol]].Value = wkSheet.Cells[rowIdx, colIdxList[bindCol]].Text;  //コンボボックスの場合、表示上はIDになっている為、入力用の文字列を入れ直し
                        wkSheet.Cells[rowIdx, colIdxList[bindCol]].CellType = new TextCellType();

                        break;

                    default:
                        wkSheet.Cells[rowIdx, colIdxList[bindCol]].CellType = new TextCellType();

                        break;
                }

                wkSheet.Cells[rowIdx, colIdxList[bindCol]].Locked = true;
                wkSheet.Cells[rowIdx, colIdxList[bindCol]].LockBackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
            }
        }

        #region スプレッドリストから情報送信用の情報を取得する

        /// <summary>
        /// 送信用の情報を作成して返す
        /// </summary>
        /// <param name="rowIdx">設定する行(0始まり)</param>
        /// <returns></returns>
        protected virtual DmsSaibanItem setRequestRecord(int rowIdx)
        {
            // Builds the item to send for one row. Validation failures surface as LogicException,
            // which aborts the whole build, so the caller gets either a complete item or an
            // exception.
            SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            var saibanVal = new DmsSaibanItem();
            var zokuseiValueList = new List<DmsSaibanItem.ZokuseiValue>();
            // This first instance is discarded, because each loop pass creates its own
            // ZokuseiValue.
            DmsSaibanItem.ZokuseiValue zokuseivalue = new DmsSaibanItem.ZokuseiValue();

            saibanVal.NO = wkSheet.Cells[rowIdx, colIdxList[COLUMNS.NO.ToString()]].Text;
            saibanVal.RECORD_ID = wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.RECORD_ID.ToString()]].Text;
            saibanVal.KAITEI_NO = wkSheet.Cells[rowIdx, colIdxList[TBW_RECORD.KAITEI_NO.ToString()]].Text;
            saibanVal.FILE_ID = wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.FILE_ID.ToString()]].Text;
            saibanVal.OI_NO = wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.OI_NO.ToString()]].Text;
            // Only PDF_CHANGE_KBN is read through Value rather than Text, so it carries the stored
            // code. A null Value would throw here.
            saibanVal.PDF_CHANGE_KBN = wkSheet.Cells[rowIdx, colIdxList[TBW_FILE.PDF_CHANGE_KBN.ToString()]].Value.ToString(); ;

            foreach (ZokuseiKomoku record in _dispColumnList)
            {
                if (!colIdxList.ContainsKey(record.BindColumnName()))
                {
                    continue;
                }

                zokuseivalue = new DmsSaibanItem.ZokuseiValue();

                int colIdx = colIdxList[record.BindColumnName()];

                // Code-list attributes skip checkSpreadInput and are instead resolved against
                // their rule list in the else branch.
                if (!record.INPUT_TYPE.Equals(DmsInputType.CODELIST.GetHashCode().ToString()))
                {
                    //入力チェック共通化
                    checkSpreadInput(rowIdx, colIdx, record);
                }
                else
                {
                    List<KeyValuePair<string, string>> rule = record.ZOKUSEI_SELECT_VALUE;
                    bool pass = false;
                    // With no rules, nothing can be matched: a mandatory item throws E0048, and an
                    // optional one leaves SAIBAN_RULE_ID unset.
                    if (rule == null || rule.Count == 0)
                    {
                        pass = true;
                        if (record.MUST_INPUT_FLG == "1") throw new LogicException("E0048", "");
                    }
                    // The cell's Value holds the rule's display name. The cast requires a string,
                    // and null becomes empty.
                    string ruleName = (string)wkSheet.Cells[rowIdx, colIdx].Value ?? string.Empty;           // 表示用の値が記録されているので、Value経由で取得
                    if (!pass)
                    {
                        // Maps a display name back to its key: for rules [("R1","Type A")] and
                        // cell "Type A", SAIBAN_RULE_ID becomes "R1". With no match, mandatory
                        // items throw E0048 and optional ones stay unset.
                        if (rule.Where(r => ruleName == r.Value).Count() > 0)
                        {
                            zokuseivalue.SAIBAN_RULE_ID = rule.FirstOrDefault(x => x.Value == ruleName).Key;
                        }
                        else
                        {
                            // 該当なし
                            if (record.MUST_INPUT_FLG == "1") throw new LogicException("E0048", "");
                        }

                    }
                }

                zokuseivalue.ZOKUSEI_GROUP_ID = record.ZOKUSEI_GROUP_ID;
                zokuseivalue.ZOKUSEI_KOMOKU_ID = record.ZOKUSEI_KOMOKU_ID;

                // プルダウンの入力が自由入力OFF（セレクト枠のみ）の場合
                if (record.INPUT_TYPE.Equals(DmsInputType.COMBOBOX.GetHashCode().ToString())) //プルダウン:6
                {
                    // For combo boxes, Value holds the display name, not the code.
                    string value = (string)wkSheet.Cells[rowIdx, colIdx].Value ?? string.Empty; // コードではなく、表示名
                    // When SELECT_ONLY_FLG is "1", the display name itself is sent as the select
                    // ID. Otherwise it is looked up in ZOKUSEI_SELECT_VALUE, and free text with no
                    // match sends an empty ID.
                    if ("1" == record.SELECT_ONLY_FLG)
                        zokuseivalue.ZOKUSEI_SELECT_ID = value;
                    else
                    {
                        string selectID = "";
                        if (record.ZOKUSEI_SELECT_VALUE != null && record.ZOKUSEI_SELECT_VALUE.Where(r => value == r.Value).Count() > 0)
                        {
                            selectID = record.ZOKUSEI_SELECT_VALUE.FirstOrDefault(x => x.Value == value).Key;
                        }
                        zokuseivalue.ZOKUSEI_SELECT_ID = selectID;
                    }
                }

                //2014/04/01　チェックボックスの場合の動作を修正
                if (record.INPUT_TYPE.Equals(DmsInputType.CHECKBOX.GetHashCode().ToString()))   //2014/04/01　変更
                {
                    // Blank text sends "0". Otherwise "True" (in any case) sends "1", and "False"
                    // or unparsable text sends "0".
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[rowIdx, colIdx].Text))
                    {
                        zokuseivalue.ZOKUSEI_VALUE = "0";
                    }
                    else
                    {
                        Boolean.TryParse(wkSheet.Cells[rowIdx, colIdx].Text, out bool result);
                        zokuseivalue.ZOKUSEI_VALUE = result ? "1" : "0";
                    }
                }
                else if (record.INPUT_TYPE.Equals(DmsInputType.DATE.GetHashCode().ToString()))	//日付:2
                {
                    // 日付書式文字列
                    string predfFm = "yyyy/MM/dd";
                    // A non-blank date is parsed with the item's INPUT_FORM, or yyyy/MM/dd when
                    // that is blank, and is always re-emitted as yyyy/MM/dd. Text that does not
                    // fit the format makes ParseExact throw FormatException; the null provider
                    // means the current culture.
                    string value = wkSheet.Cells[rowIdx, colIdx].Text.ToString();
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        var format = !string.IsNullOrWhiteSpace(record.INPUT_FORM) ? record.INPUT_FORM : predfFm;
                        zokuseivalue.ZOKUSEI_VALUE = DateTime.ParseExact(value, format, null).ToString(predfFm);
                    }
                    else
                    {
                        zokuseivalue.ZOKUSEI_VALUE = string.Empty;
                    }
                }
                // 項目がコードリストの場合、ユーザー入力は無効
                else if (record.INPUT_TYPE.Equals(DmsInputType.CODELIST.GetHashCode().ToString()))
                {
                    // A code-list value is carried by SAIBAN_RULE_ID, so the free-text value is
                    // always sent empty.
                    zokuseivalue.ZOKUSEI_VALUE = string.Empty;
                }
                else
                {
                    var text = wkSheet.Cells[rowIdx, colIdx].Text;
                    // Whitespace-only text is sent as empty; other text is sent unchanged,
                    // including its surrounding spaces.
                    zokuseivalue.ZOKUSEI_VALUE = string.IsNullOrWhiteSpace(text) ? string.Empty : text;
                }
                zokuseivalue.INPUT_TYPE = record.INPUT_TYPE;
                zokuseivalue.COMMON_FLG = record.COMMON_FLG;
                zokuseivalue.SYSTEM_FIX_FLG = record.SYSTEM_FIX_FLG;

                zokuseiValueList.Add(zokuseivalue);
            }
            saibanVal.ZOKUSEI_VALUE_LIST = zokuseiValueList;

            return saibanVal;
        }
        #endregion

        #region スプレッドチェック

        /// <summary>
        /// 必須入力のみを行う
        /// </summary>
        /// <param name="rowIdx">確認する行</param>
        protected virtual bool checkSpreadRequired(int rowIdx)
        {
            // Checks mandatory cells only and never throws. It goes through every attribute,
            // colours each empty mandatory cell and returns false if any was empty, so all errors
            // are marked in one pass.
            bool result = true;
            SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            StatusMessage = "";

            foreach (ZokuseiKomoku record in _dispColumnList)
            {
                // コードリストは検査不要
                if (record.INPUT_TYPE.Equals(DmsInputType.CODELIST.GetHashCode().ToString()))
                {
                    continue;
                }

                // 必須でなければ検査不要
                if ("1" != record.MUST_INPUT_FLG)
                {
                    continue;
                }

                //属性を取る際にソートをしているので、Colはvalueが同じでも違う
                int colIdx = colIdxList[record.BindColumnName()];

                string value = null;

                // INPUT_TYPE must be a numeric string, or Convert.ToInt32 throws FormatException.
                // Types with no case here are not checked.
                switch (Convert.ToInt32(record.INPUT_TYPE))
                {
                    //テキストボックスの場合
                    case (int)DmsInputType.TEXTBOX:
                        value = wkSheet.Cells[rowIdx, colIdx].Text;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            result = false;
                        }
                        break;

                    //日付の場合
                    case (int)DmsInputType.DATE:
                        value = wkSheet.Cells[rowIdx, colIdx].Text;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            result = false;
                        }

                        break;

                    //日付（月）の場合
                    case (int)DmsInputType.DATEMONTH:
                        value = wkSheet.Cells[rowIdx, colIdx].Text;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            result = false;
                        }

                        break;
                    // チェックボックスは必須項目の確認を行わない
                    case (int)DmsInputType.CHECKBOX:
                        break;
                    case (int)DmsInputType.MULTIBOX:
                        value = wkSheet.Cells[rowIdx, colIdx].Text;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            result = false;
                        }

                        break;

                    //プルダウンの場合
                    case (int)DmsInputType.COMBOBOX:
                        // Combo boxes are checked through Value, which holds the display name; the
                        // cast requires a string or null.
                        value = (string)wkSheet.Cells[rowIdx, colIdx].Value;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            result = false;
                        }

                        break;

                    //改訂No項目
                    case (int)DmsInputType.CHECK_DIGIT:     //checkdigit     2014/07/31    2.2.0 追加　属性値改訂No項目対応
                        // A blank revision-number cell is not an error: it is filled with
                        // _minKaiteiNo, and result stays unchanged.
                        value = wkSheet.Cells[rowIdx, colIdx].Text;

                        if (string.IsNullOrWhiteSpace(value))
                        {
                            wkSheet.Cells[rowIdx, colIdx].Text = _minKaiteiNo;     //checkdigit     2014/07/31    2.2.0 追加　属性値改訂No項目対応
                        }
                        break;
                }
            }

            return result;
        }

        //入力値が正しいか確認を行う
        //正しくない場合エラー区域を色付けして、例外処理を発行する

        protected virtual void checkSpreadInput(int rowIdx, int colIdx, ZokuseiKomoku zokusei)
        {
            // Validates one cell and throws LogicException on the first failure, after colouring
            // the cell. Date, month and checkbox types, and any unlisted type, pass without
            // checks.
            SheetView wkSheet = Spd_SaibanList.ActiveSheet;

            StatusMessage = "";

            string name = zokusei.ZOKUSEI_KOMOKU_NAME;

            string text = "";
            switch (Convert.ToInt32(zokusei.INPUT_TYPE))
            {
                //テキストボックスの場合
                case (int)DmsInputType.TEXTBOX:
                    text = wkSheet.Cells[rowIdx, colIdx].Text;
                    // Length is measured with StringUtility.GetByteCount against LENGTH. With
                    // LENGTH 10 and a count of 12, the error E0004 gets the name, "10" and "12".
                    if (StringUtility.GetByteCount(text) > zokusei.LENGTH)
                    {
                        setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                        throw new LogicException("E0004", name, zokusei.LENGTH.ToString(), StringUtility.GetByteCount(text).ToString());
                    }
                    else if (OptionSettings.IsCheckHalfSizeStrict())
                    {
                        // Only full-width digits and full-width Latin letters are rejected; other
                        // full-width characters pass this check.
                        if (Regex.IsMatch(text, @"[０-９Ａ-Ｚａ-ｚ]"))//全角数字英字チェック
                        {
                            setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                            throw new LogicException("E0122", name);
                        }
                    }
                    break;

                //日付の場合
                case (int)DmsInputType.DATE:
                    break;

                //日付（月）の場合
                case (int)DmsInputType.DATEMONTH:
                    break;

                // チェックボックスの場合
                case (int)DmsInputType.CHECKBOX:
                    break;
                case (int)DmsInputType.MULTIBOX:
                    text = wkSheet.Cells[rowIdx, colIdx].Text;
                    // Multi-line text has a fixed limit of 1024 by the same byte count, whatever
                    // LENGTH is set to.
                    if (StringUtility.GetByteCount(text) > 1024)
                    {
                        setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                        throw new LogicException("E0004", name, "1024", StringUtility.GetByteCount(text).ToString());
                    }
                    break;
                //プルダウンの場合
                case (int)DmsInputType.COMBOBOX:
                    text = wkSheet.Cells[rowIdx, colIdx].Text;
                    // Combo text has the same fixed 1024 limit, measured on the cell's Text.
                    int length = StringUtility.GetByteCount(text);
                    if (length > 1024)
                    {
                        setSpreadErrorColor(wkSheet, rowIdx, colIdx);
                        throw new LogicException("E0004", name, "1024", StringUtility.GetByteCount(text).ToString());
                    }
                    break;
            }
        }
        #endregion
    }
}

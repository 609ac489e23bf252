/*
 * Validates a record's attribute groups and attached files before saving, turns object lists into
 * nested DataTables, and handles the property form's events. checkKomokuList walks each group and
 * its items, checks each value by its input type, and writes some normalized values back into the
 * rows. It stops at the first failure after showing a message. The event handlers cover several
 * jobs: closing the side window and refreshing the main form, zooming the thumbnail, printing the
 * displayed PDF, sizing spread combo lists, and copy/paste on the active attribute spread.
 * setZoomLevel is shared by the zoom buttons, the zoom bar and panel resizing.
 */
using DrawingManagement.Popup;
using AxAcroPDFLib;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static DrawingManagementCommon.DMSMessageBox;

namespace DrawingManagement.Window
{
    public partial class G0004_Property : DmsBaseForm
    {
        #region "Check"

        /// <summary>
        /// フォーム表示前の入力チェック（属性群単位）
        /// </summary>
        /// <returns></returns>
        protected virtual bool checkKomokuList(string recordName, DataTable komokuList, out string pageName)
        {
            // pageName is reset for every group before its items are checked. On failure it
            // therefore names the failing group's page. On success it holds the last non-deleted
            // group's page, or stays empty when every row is deleted.
            pageName = String.Empty;
            int totalKomokuCount = 0;
            foreach (DataRow row in komokuList.Rows)
            {
                if("1".Equals(row[COLUMNS.DEL_FLG.ToString()]))
                {
                    continue;
                }
                // Only non-deleted, non-common groups are counted; the register-mode check at the
                // end needs at least one of them.
                if (!"1".Equals(row[TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString()]))
                {
                    totalKomokuCount += 1;
                }
                pageName = String.Empty;
                string grpName = row[COLUMNS.ZOKUSEI_GROUP_NAME.ToString()].ToString();
                string grpId = row[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString();
                // Common groups map to the "Common" page; every other group maps to a page keyed
                // by its group ID.
                pageName = "1" == row[TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString()].ToString() ? "Common" : grpId;
                DataTable componentList = (DataTable)row[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()];
                
                foreach (DataRow subRow in componentList.Rows)
                {
                    string formatId = subRow[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].ToString();
                    string komokuName = subRow[COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()].ToString();
                    string komokuDispName = string.IsNullOrWhiteSpace(recordName) ? "" : recordName + " - ";
                    komokuDispName = komokuDispName + grpName + " : " + komokuName;
                    // isMust is built from Equals, so it is never null and the (bool) casts below
                    // cannot fail.
                    bool? isMust = "1".Equals(subRow[TBM_ZOKUSEI_SET.MUST_INPUT_FLG.ToString()]);
                    bool linkColumn = "1".Equals(subRow[TBM_ZOKUSEI_SET.SELECT_ONLY_FLG.ToString()]);
                    string zokuseiId = subRow[TBW_ZOKUSEI.ZOKUSEI_SELECT_ID.ToString()].ToString();
                    string value = subRow[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()].ToString();
                    // LENGTH must hold an integer; int.Parse throws otherwise, and that exception
                    // propagates out of this method.
                    int maxLen = int.Parse(subRow[nameof(KomokuItem.LENGTH)].ToString());

                    // 共通項目は採番ルール（採番ID設定済み）以外チェックしない
                    if ("1".Equals(subRow[TBM_ZOKUSEI_SET.COMMON_FLG.ToString()]))
                    {
                        // For a common item, only input type "7" with a numbering rule ID set goes
                        // on to the checks below.
                        if (formatId != "7")
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(zokuseiId))
                        {
                            continue;
                        }
                    }
                    // Whitespace-only values are stored back into the row as empty, so later save
                    // code sees "" rather than blanks.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = String.Empty;
                        subRow[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()] = value;
                    }
                    
                    // Every non-empty value except type "1" is capped at 1024 bytes here; type "1"
                    // is checked against its own LENGTH instead.
                    if (!string.IsNullOrEmpty(value) && "1" != formatId)
                    {
                        if(StringUtility.GetByteCount(value) > 1024)
                        {
                            DMSMessageBox.ShowMessage("E0004", new string[] { komokuDispName, 1024.ToString() , StringUtility.GetByteCount(value).ToString()});
                            
                            return false;
                        }
                    }

                    switch (formatId)
                    {
                        case "1":
                            // Text: a mandatory value must be non-blank, and its byte count must
                            // not exceed LENGTH. For example, LENGTH 10 with a 12-byte value gives
                            // E0004 with 10 and 12.
                            if ((bool)isMust && string.IsNullOrWhiteSpace(value))
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }

                            if (StringUtility.GetByteCount(value) > maxLen)
                            {
                                DMSMessageBox.ShowMessage("E0004", new string[] { komokuDispName, maxLen.ToString(), StringUtility.GetByteCount(value).ToString() });
                                return false;
                            }

                            break;
                        case "2":
                            // Date: an unparseable value fails only when mandatory, so an optional
                            // field with a bad date passes this check.
                            if (!DateTime.TryParse(value, out _) && (bool)isMust)
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }
                            break;
                        case "3":
                            // Number: every character except digits, '.' and '-' is dropped, so
                            // "1,234.5" becomes "1234.5". Only this local copy changes; the row
                            // keeps the original text.
                            value = Regex.Replace(value, "[^0-9.-]", "");
                            if ((bool)isMust && (string.IsNullOrEmpty(value) || !Decimal.TryParse(value, out _)))
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }
                            if (!string.IsNullOrEmpty(value))
                            {
                                if (Decimal.TryParse(value, out decimal retD))
                                {
                                    int intM = int.Parse(subRow[TBM_ZOKUSEI_KOMOKU.LENGTH_INT.ToString()].ToString());
                                    int intP = int.Parse(subRow[nameof(KomokuItem.LENGTH_DEC)].ToString());
                                    // Builds the largest value allowed by the integer and decimal
                                    // digit counts. LENGTH_INT 3 and LENGTH_DEC 2 give "999.99",
                                    // so the allowed range is -999.99 to 999.99. With 0 integer
                                    // digits and 2 decimals the maximum is "0.99".
                                    string digit = (intM == 0 ? "0" : new string('9', intM)) + (intP == 0 ? "" : "." + new string('9', intP));
                                    decimal maxVal = Decimal.Parse(digit);
                                    decimal minVal = maxVal * -1;
                                    decimal curVal = retD;
                                    if (curVal > maxVal || curVal < minVal)
                                    {
                                        DMSMessageBox.ShowMessage("E0007", new string[] { komokuDispName, minVal.ToString(), maxVal.ToString(), curVal.ToString() });
                                        return false;
                                    }
                                    //DMB 小数桁数チェック
                                    string[] allNum = value.Split('.');
                                    // Decimal-place check on the stripped text. For example,
                                    // "12.345" with LENGTH_DEC 2 gives E0089 with 2 and 3.
                                    if (allNum.Length > 1)
                                    {
                                        if (intP < allNum[1].Length)
                                        {
                                            DMSMessageBox.ShowMessage("E0089", new string[] { komokuDispName, intP.ToString(), allNum[1].Length.ToString() });
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-empty value that still isn't a decimal after
                                    // stripping, such as "1-2", fails even when the field is
                                    // optional.
                                    DMSMessageBox.ShowMessage("E0024", new string[] { komokuDispName });
                                    return false;
                                }
                            }
                            break;
                        case "4":
                            //DMB CheckBoxでチェックを外したら無条件で値をFalseにする
                            if (!"1".Equals(value))
                            {
                                // Checkbox: any value other than "1", including empty, is written
                                // back as "0".
                                subRow[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()] = "0";
                            }
                            break;
                        case "5":
                            if (String.IsNullOrWhiteSpace(value) && (bool)isMust)
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }
                            //改行はタグに変換して保存するため
                            maxLen = 1024;

                            //maxLenをメッセージに出力しているため
                            if (StringUtility.GetByteCount(value) > maxLen)
                            {
                                DMSMessageBox.ShowMessage("E0004", new string[] { komokuDispName, maxLen.ToString(), StringUtility.GetByteCount(value).ToString() });
                                return false;
                            }
                            break;
                        case "6":
                            if (String.IsNullOrWhiteSpace(value) && (bool)isMust)
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }
                            if (!String.IsNullOrEmpty(value))
                            {
                                DataTable selectList = (DataTable)subRow[COLUMNS.SELECT_LIST.ToString()];
                                // Single quotes are doubled so the value is a valid literal in the
                                // DataTable filter expression.
                                DataRow[] selectedRow = selectList.Select("ZOKUSEI_SELECT_VALUE = '" + value.Replace("'", "''") + "'");
                                bool checkITem = (selectedRow.Length != 0) ? true : false;
                                // A value missing from the choice list is rejected only when
                                // SELECT_ONLY_FLG is "1"; otherwise free input is allowed.
                                if (!checkITem && linkColumn)
                                {
                                    DMSMessageBox.ShowMessage("E0028", new string[] { komokuDispName });
                                    return false;
                                }
                            }
                            break;
                        case "7":
                            // Numbering: once a value has been assigned, the rule is no longer
                            // checked.
                            if (!String.IsNullOrWhiteSpace(value))
                            {
                                break;
                            }
                            DataTable sbList = (DataTable)subRow[COLUMNS.SAIBAN_LIST.ToString()];

                            //必須チェック
                            if (isMust == true  && string.IsNullOrWhiteSpace(zokuseiId))
                            {
                                DMSMessageBox.ShowMessage("E0002", new string[] { komokuDispName });
                                return false;
                            }
                            if (!string.IsNullOrWhiteSpace(zokuseiId))
                            {
                                bool exists = false;
                                // A rule ID that isn't in SAIBAN_LIST passes without further
                                // checks.
                                DataRow[] result = sbList.Select("SAIBAN_RULE_ID = '" + zokuseiId.Replace("'", "''") + "'");
                                exists = result.Length != 0 ? true : false;
                                if (exists)
                                {
                                    string ruleName = result[0][TBM_SAIBAN.SAIBAN_RULE_NAME.ToString()].ToString();
                                    string groupName = result[0][COLUMNS.ZOKUSEI_GROUP_NAME.ToString()].ToString();
                                    string zokuseiGroupId = result[0][TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString()].ToString();
                                    //採番を受けているのに付箇列がない
                                    result = komokuList.Select("ZOKUSEI_GROUP_ID = '" + zokuseiGroupId.Replace("'", "''") + "' and DEL_FLG = '0'");
                                    if (result.Length == 0)
                                    {
                                        DMSMessageBox.ShowMessage("E0080", new string[] { ruleName, groupName });
                                        return false;
                                    }
                                }
                            }
                            break;

                        case "11":
                            // The revision number goes to validateKaiteiNo even when empty and
                            // optional, so that method decides whether an empty value is accepted.
                            if (isMust == true && string.IsNullOrWhiteSpace(value))
                            {
                                DMSMessageBox.ShowMessage("E0001", new string[] { komokuDispName });
                                return false;
                            }
                            if (!validateKaiteiNo(value))
                            {
                                DMSMessageBox.ShowMessage("E0124", new string[] { string.Format("{0} : ", komokuDispName) });
                                return false;
                            }
                            break;
                    }                    
                }
                
            }

            // 登録モードの場合に属性群が１件もない場合は登録させない。
            if (isRegisterMode && totalKomokuCount == 0)
            {
                // Register mode refuses a record whose only non-deleted groups are common ones, or
                // that has no groups at all.
                string komokuDispName = string.IsNullOrWhiteSpace(recordName) ? "" : recordName + " : ";
                ShowMessage("E0116", new string[] { komokuDispName });
                return false;
            }

            return true;
        }

        private bool checkFileList(string recordName, DataTable fileList, string procName)
        {
            // Rows without a local path are skipped. The first row that fails stops the scan with
            // false.
            foreach (DataRow row in fileList.Rows)
            {
                FileInfo localFile;
                string sb = row[TBW_FILE.KANRI_NO.ToString()].ToString();
                bool isEmpty = "1".Equals(row[TBW_FILE.VOID_FLG.ToString()].ToString());
                string localPath = row[COLUMNS.LOCAL_PATH.ToString()].ToString();

                if (!string.IsNullOrWhiteSpace(localPath))
                {
                    if (!DmsFileCheck.CheckFile(localPath, out localFile, true))
                    {
                        return false;
                    }
                    // Both operands of & are always evaluated. The hidden-file check runs only for
                    // rows with a management number whose VOID_FLG is "1".
                    if (!string.IsNullOrWhiteSpace(sb) & isEmpty)
                    {
                        // 隠しファイル名を取得
                        //隠しファイルのフルパスを作成
                        DmsRecordFile hiddenfi = new DmsRecordFile(row);
                        hiddenfi.FILE_NAME = row[TBW_RECORD.FILE_NAME.ToString()].ToString();
                        hiddenfi.SetHiddenPath(false);
                        if (hiddenfi.HiddenFileExists(false))
                        {
                            string hiddenFileEditFilePath = hiddenfi.Hidden_EditFilePath;
                            char str = Path.DirectorySeparatorChar;
                            // When the hidden copy exists, localFile is replaced by its full path
                            // so the in-use check looks at that copy instead.
                            localFile = new FileInfo(hiddenFileEditFilePath + str + hiddenfi.Hidden_FileName);
                            if (DmsFileCheck.IsFileInUse(localFile))
                            {
                                // E0094 reports the calling process name and the hidden file name
                                // when that file is open elsewhere.
                                DMSMessageBox.ShowMessage("E0094", new string[] { procName, hiddenfi.Hidden_FileName });
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region "Convert DataTable"
        /// <summary>
        /// 属性群を含む構造体リストをDataTableに変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        protected DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // Each public property becomes one column. An empty list gives a table with columns
            // and no rows.
            var properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable dt = new DataTable();

            foreach (PropertyDescriptor prop in properties)
            {
                Type propType = prop.PropertyType;

                // List<T> だった場合は DataTable に変更
                if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    propType = typeof(DataTable);
                }

                dt.Columns.Add(prop.Name, propType);
            }

            foreach (T item in data)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    object value = prop.GetValue(item);

                    // Only List<Komoku>, List<KomokuItem>, List<ZokuseiSelect>, List<Saiban> and
                    // List<KanrenFile> are turned into nested tables. Each is converted by a
                    // recursive call on its own element type.
                    if (value is List<Komoku> list)
                    {
                        // List<T> は再帰的に DataTable に変換
                        row[prop.Name] = ConvertToDataTable(list);
                    }
                    else if (value is List<KomokuItem> listI)
                    {
                        row[prop.Name] = ConvertToDataTable(listI);
                    }
                    else if (value is List<ZokuseiSelect> listZ)
                    {
                        row[prop.Name] = ConvertToDataTable(listZ);
                    }
                    else if (value is List<Saiban> listS)
                    {
                        row[prop.Name] = ConvertToDataTable(listS);
                    }
                    else if (value is List<KanrenFile> listF)
                    {
                        row[prop.Name] = ConvertToDataTable(listF);
                    }
                    else
                    {
                        // Any other value is stored as returned by the property.
                        row[prop.Name] = prop.GetValue(item);
                    }
                }
                dt.Rows.Add(row);
            }
            return dt;
        }
        #endregion

        #region "Event"

        protected virtual void G0004_Property_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // 別ウインドウ（属性群表示）を閉じる
                if (propSub != null && !propSub.IsDisposed)
                {
                    // The attribute-group side window is closed only if it exists and hasn't
                    // already been disposed.
                    propSub.Close();
                }
                // 画像がある場合はDispose
                if (Pic_Thumbnail.Image != null && Pic_Thumbnail.Image != Pic_Thumbnail.ErrorImage)
                {
                    Pic_Thumbnail.Image.Dispose();
                }
                //一覧表示を更新
                if (this.isUpdated)
                {
                    refreshMainForm();
                }
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        /// <summary>
        /// Walks up through Owner, or OwnerForm when Owner is null, until it reaches a G0002_Main.
        /// It returns null when the chain ends without one. Each form in the chain must be a
        /// DmsBaseForm for the cast to succeed.
        /// </summary>
        private DmsBaseForm getMainForm(DmsBaseForm owner)
        {
            if (owner == null) return null;
            if (owner is G0002_Main) return owner;
            return getMainForm((DmsBaseForm)owner.Owner ?? owner.OwnerForm);
        }

        private void refreshMainForm()
        {
            System.Windows.Forms.Form owner = Owner ?? OwnerForm;
            DmsBaseForm main = getMainForm((DmsBaseForm)owner);
            // The main form is refreshed with the BUNRUI folder type.
            if (main != null) ((G0002_Main)main).Refresh(DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.BUNRUI);
            // Clearing the flag stops a later close from refreshing the main form a second time.
            isUpdated = false; // 厳密には「画面更新した」フラグに名称変更したほうがわかりやすいけど
        }

        private void G0004_Property_LocationChanged(object sender, EventArgs e)
        {
            //ドッキングしている属性群表示フォームがチラつく対策
            try
            {
                // Switching AutoScroll off and back on makes both panels lay out their scroll
                // state again.
                Panel_Record.AutoScroll = Pnl_Zokusei_Grp.AutoScroll = false;
                Panel_Record.AutoScroll = Pnl_Zokusei_Grp.AutoScroll = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Spd_FileMain_ComboDropDown(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                var sheet = Spd_FileMain.ActiveSheet;
                var column = sheet.Columns[e.Column];
                // The column's cell type must be a ComboBoxCellType; any other type throws, and
                // the catch below reports it.
                var combo = (ComboBoxCellType)column.CellType;
                float columnWidth = column.Width;

                // 各アイテムの幅をチェック
                string[] items = combo.Items;
                bool widthNeeded = false;

                if (items != null && items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        string item = items[i];
                        // Each item is measured in the spread's font, and the scan stops at the
                        // first item wider than the column.
                        int itemWidth = TextRenderer.MeasureText(item ?? string.Empty, Spd_FileMain.Font).Width;

                        if (itemWidth > columnWidth)
                        {
                            widthNeeded = true;
                            break;
                        }
                    }
                }

                // ListWidth is set to 0 when some item is wider than the column, and to -1
                // otherwise.
                combo.ListWidth = widthNeeded ? 0 : -1;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }


        /// <summary>
        /// Same width check as Spd_FileMain_ComboDropDown, applied to the related-files spread.
        /// </summary>
        private void Spd_FileRelated_ComboDropDown(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                var sheet = Spd_FileRelated.ActiveSheet;
                var column = sheet.Columns[e.Column];
                var combo = (ComboBoxCellType)column.CellType;
                float columnWidth = column.Width;

                // 各アイテムの幅をチェック
                string[] items = combo.Items;
                bool widthNeeded = false;

                if (items != null && items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        string item = items[i];
                        int itemWidth = TextRenderer.MeasureText(item ?? string.Empty, Spd_FileRelated.Font).Width;

                        if (itemWidth > columnWidth)
                        {
                            widthNeeded = true;
                            break;
                        }
                    }
                }

                combo.ListWidth = widthNeeded ? 0 : -1;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        protected virtual void G0004_Property_Shown(object sender, EventArgs e)
        {
            try
            {
                if (this.DesignMode) return;
                // isShow is set outside this method; when it is false, the form closes as soon as
                // it appears.
                if (!isShow)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Img_ZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps down by one LargeChange; for example, 100 with LargeChange 20 requests 80.
                // setZoomLevel clamps the result to the bar's range.
                setZoomLevel(Bar_ZoomLevel.Value - Bar_ZoomLevel.LargeChange);
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        private void Img_ZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                setZoomLevel(Bar_ZoomLevel.Value + Bar_ZoomLevel.LargeChange);
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        // PDFズームバーのスクロール時
        private void Bar_ZoomLevel_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // isBarControl true tells setZoomLevel not to write the value back to the bar that
                // raised this event.
                setZoomLevel(Bar_ZoomLevel.Value, true);
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        private void setZoomLevel(int level, bool isBarControl = false, bool isInit = false)
        {
            int min = Bar_ZoomLevel.Minimum;
            int max = Bar_ZoomLevel.Maximum;
            // Out-of-range requests are clamped; for example, a request below Minimum becomes
            // Minimum.
            if (level < min) level = min;
            if (level > max) level = max;

            // ズームできないPDFかどうか
            bool zoomNgPdf = false;
            if (OptionSettings.IsUserAdobeControl())
            {
                zoomNgPdf = !string.IsNullOrWhiteSpace(Pdf_Thumbnail.src) && !("Empty" == Pdf_Thumbnail.src);
            }

            //キャラクタファイル用表示サイズ調整
            if (Pic_Thumbnail.Visible)
            {
                // During initialization the picture size is left as it is; only the bar and
                // buttons are updated.
                if (!isInit)
                {
                    if (level == 100) Pic_Thumbnail.Dock = DockStyle.Fill;
                    else
                    {
                        double zoom = level / 100.0;
                        Pic_Thumbnail.Dock = DockStyle.None;
                        // The picture is sized relative to the panel. For example, a 400x300 panel
                        // at level 150 gives 600x450.
                        Pic_Thumbnail.Size = new Size((int)(Pnl_Thumbnail.Width * zoom), (int)(Pnl_Thumbnail.Height * zoom));
                    }
                }
            }

            // バーコントロールじゃないときはバーの値を変更させる
            if (!isBarControl)
            {
                // On init the handler is detached while Value is set, so the change doesn't call
                // back into setZoomLevel. Otherwise setting Value raises ValueChanged, which calls
                // this method again with the same level.
                if (isInit)
                {
                    Bar_ZoomLevel.ValueChanged -= new EventHandler(Bar_ZoomLevel_ValueChanged);
                    Bar_ZoomLevel.Value = level;
                    Bar_ZoomLevel.ValueChanged += new EventHandler(Bar_ZoomLevel_ValueChanged);
                }
                else
                {
                    Bar_ZoomLevel.Value = level;
                }
            }

            // ボタンの表示設定
            Img_ZoomIn.Visible = Pic_Thumbnail.Visible && (level < max);
            Img_ZoomOut.Visible = Pic_Thumbnail.Visible && (level > min);
            Bar_ZoomLevel.Visible = Pic_Thumbnail.Visible;
            // The panel scrolls only when the image is larger than the panel, that is, above 100.
            Pnl_Thumbnail.AutoScroll = level > 100;
        }

        private void Btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(pdfPath))
                {
                    List<DmsPrintItem> listPrint = new List<DmsPrintItem>();
                    DmsPrintItem item = new DmsPrintItem();
                    // The record ID and revision come from the first displayed row. KAITEI_NO must
                    // parse as an int or the catch reports the error.
                    item.RECORD_ID = propertiesDisp.Rows[0][TBW_RECORD.RECORD_ID.ToString()].ToString();
                    item.KAITEI_NO = int.Parse(propertiesDisp.Rows[0][TBW_RECORD.KAITEI_NO.ToString()].ToString());
                    item.FilePath = pdfPath;
                    listPrint.Add(item);
                    // Printing runs only when a PDF path is set; otherwise the click does nothing.
                    DmsPrint.PrintPdf(listPrint);
                }
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        private void Pnl_Thumbnail_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (Pic_Thumbnail.Visible)
                {
                    // Re-applies the current level so the picture keeps its zoom ratio against the
                    // new panel size.
                    setZoomLevel(Bar_ZoomLevel.Value, true);
                }
            }
            catch (Exception ex)
            {
                base.ShowException(ex);
            }
        }

        private void ContextMenuCopy(object sender, EventArgs e)
        {
            FpSpread spd = GetActiveSpread();
            if (spd == null) return;
            // Copies from the active attribute spread with all headers. Nothing happens when the
            // current tab has no such spread.
            spd.ActiveSheet.ClipboardCopy(ClipboardCopyOptions.IncludeHeadersAll);
        }

        private void ContextMenuPaste(object sender, EventArgs e)
        {
            FpSpread spd = GetActiveSpread();
            if (spd == null) return;
            spd.ActiveSheet.ClipboardPaste(ClipboardPasteOptions.All);
        }

        private void ContextZokuseiMenuOpening(object sender, EventArgs e)
        {
            FpSpread spd = GetActiveSpread();
            if (spd == null) return;
            if (spd.ActiveSheet.ActiveCell.Locked)
            {
                // Paste is disabled while the active cell is locked, so locked cells can't be
                // overwritten from the menu.
                context_zokusei.Items["paste"].Enabled = false;
            }
            else
            {
                context_zokusei.Items["paste"].Enabled = true;
            }
        }

        private FpSpread GetActiveSpread()
        {
            FpSpread spd = null;
            // Searches only Panels placed directly on the selected tab, one level deep, and
            // returns the first FpSpread whose name starts with "Spd_Zokusei". It returns null if
            // there is none.
            foreach (Control cnt in Tab_Property.SelectedTab.Controls)
            {
                if (cnt is Panel)
                {
                    foreach (Control cnt2 in cnt.Controls)
                    {
                        if (cnt2.Name.StartsWith("Spd_Zokusei"))
                        {
                            if (cnt2 is FpSpread)
                            {
                                spd = (FpSpread)cnt2;
                                break;
                            }
                        }
                    }
                }
                if (spd != null)
                {
                    break;
                }
            }
            return spd;
        }

        // BaseFormのLoadイベント後に呼ばれる
        private void G0004_Property_LoadVisibleAfter(object sender, DmsGenericEventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose(), not from
            // finalization, then lets the base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

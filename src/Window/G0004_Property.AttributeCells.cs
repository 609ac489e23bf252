/*
 * Builds the attribute grid on one tab of the property screen from a DataTable of attribute rows,
 * and handles clicks on that grid. setTabSpread binds the table to the sheet, asks
 * getInputZokuseiCellType for each row's value-cell editor, fills the value cell by INPUT_TYPE,
 * and locks or unlocks the name, value and button cells from the row's flags, the screen mode and
 * prvtProgress. It then attaches a CellClick handler. For the button column, the handler checks
 * the row's value and copies it into the matching item of each record in propertiesListUpdate
 * whose UPD_STATUS is "1". For hyperlink cells it opens the link. The EDITABLE_MODE and
 * prvtProgress rule appears in both methods, so a change to one should be made in the other.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Velmeren.Common.Utility;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 図面詳細設定(G0004)
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {
        /// <summary>
        /// 属性タブシートの設定を行います。
        /// </summary>
        /// <param name="table">ビューの元となるデータテーブル</param>
        /// <param name="sheet">設定するシート</param>
        /// <param name="name">シート名</param>
        /// <param name="page">表示するタブページ</param>
        protected virtual void setTabSpread(DataTable table, SheetView sheet, string name, TabPage page)
        {

            //シート情報の初期化
            sheet.DataSource = null;
            // Clearing the full range with dataOnly false and then setting RowCount to 0 drops
            // values and formatting left by a previous call before the new table is bound.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;
            // The sheet is read-only only when the form is not editable and the screen is not in
            // edit mode; otherwise it stays in normal mode, and because Protect is on, each cell's
            // Locked flag decides whether it can be edited.
            sheet.OperationMode = (isEditable == false && gamenMode != GAMEN.EDIT) ? OperationMode.ReadOnly : OperationMode.Normal;
            sheet.Protect = true;

            sheet.ColumnHeader.Rows[0].Locked = false;
            sheet.RowHeader.Columns[0].Locked = false;


            //シートデータセット
            sheet.DataSource = table;


            // btnFlg becomes "1" once any row unlocks its button cell; the click handler below
            // captures this local, so it sees the value reached after the whole loop and ignores
            // button clicks while it is still "0".
            string btnFlg = "0";

            // i is both the sheet row and the index into table.Rows, which holds because the loop
            // walks table.Rows in order and the sheet is bound to that same table.
            int i = 0;
            foreach (DataRow row in table.Rows)
            {
                // INPUT_TYPE picks how ZOKUSEI_VALUE is shown: "2" is reformatted as a date, "4"
                // becomes a boolean, "5" and "6" copy the text, "7" resolves a numbering rule
                // name, and any other code sets nothing in the switch.
                string type = row["INPUT_TYPE"].ToString();


                //空列の作成
                sheet.Cells[i, 0].Value = row["ZOKUSEI_KOMOKU_NAME"].ToString();


                // The cell type is built before any value is written because the date branch reads
                // its display format from it, and that cast requires the type built for an input
                // type "2" row to be a DateTimeCellType.
                ICellType cellType = getInputZokuseiCellType(row);
                sheet.Cells[i, 1].CellType = cellType;

                // A blank IME_MODE leaves the cell's IME setting untouched; any non-blank code
                // goes through SetIme.
                string disableIme = ConvertUtility.ToString(row["IME_MODE"]);
                if (!string.IsNullOrWhiteSpace(disableIme))
                {
                    sheet.Cells[i, 1].ImeMode = SetIme(disableIme);
                }

                string value = ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "");
                switch (type)
                {
                    case "2":// 日付時
                        string pat = ((DateTimeCellType)cellType).UserDefinedFormat;
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            // Only a stored value in yyyy/MM/dd is shown, re-rendered in the
                            // cell's own display format; a value in any other shape, or a blank
                            // one, is shown as empty instead of throwing.
                            if (DateTimeUtility.IsParseExact(value, "yyyy/MM/dd"))
                            {
                                sheet.Cells[i, 1].Text = DateTime.ParseExact(value, @"yyyy/MM/dd", null).ToString(pat);
                            }
                            else
                            {
                                sheet.Cells[i, 1].Text = string.Empty;
                            }
                        }
                        else
                        {
                            sheet.Cells[i, 1].Text = string.Empty;
                        }
                        break;
                    case "4":
                        // Only "1" counts as checked; blank or any other value shows the box
                        // unchecked.
                        if ("1".Equals(value))
                        { sheet.Cells[i, 1].Value = true; }
                        else
                        { sheet.Cells[i, 1].Value = false; }
                        break;
                    case "5":
                        sheet.Cells[i, 1].Text = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
                        break;
                    case "6":
                        sheet.Cells[i, 1].Text = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
                        break;
                    case "7":
                        // With no stored value, the cell shows the name of the numbering rule
                        // whose SAIBAN_RULE_ID equals ZOKUSEI_SELECT_ID; an empty list or no match
                        // leaves the cell text unchanged.
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            string checkId = ConvertUtility.ToString(row["ZOKUSEI_SELECT_ID"]);
                            if (!string.IsNullOrWhiteSpace(checkId))
                            {

                                DataTable list = getDataTable(row, COLUMNS.SAIBAN_LIST.ToString());
                                row[COLUMNS.SAIBAN_LIST.ToString()] = list;

                                bool isSelectExist = list != null && list.Rows.Count > 0;

                                if (isSelectExist)
                                {
                                    DataRow[] find = list.Select(string.Format("SAIBAN_RULE_ID = '{0}'", checkId)); 
                                    if (find.Length > 0)
                                    {
                                        sheet.Cells[i, 1].Text = ConvertUtility.ToString(find[0]["SAIBAN_RULE_NAME"], "");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // table.Rows[i] is the current row, so a type "7" row that already has
                            // a value is marked input-disabled, which keeps its value and button
                            // cells locked in both unlock checks below.
                            sheet.Cells[i, 1].Value = row["ZOKUSEI_VALUE"].ToString();
                            table.Rows[i]["INPUT_DISABLED_FLG"] = "1";
                        }
                        break;

                    default:
                        break;
                }
                // A button cell is added only on editable forms, for rows that are neither
                // select-only nor type "7"; when OptionSettings.IsRecordNameEditable() is on, rows
                // without a ZOKUSEI_GROUP_ID get no button either.
                if (isEditable)
                {
                    //選択リスト属性ではない、入力制限属性ではない
                    if (!"1".Equals(row[string.Format("{0}", TBM_ZOKUSEI_SET.SELECT_ONLY_FLG)]) &&
                        !"7".Equals(type)
                        )
                    {                        
                        bool isCanInput = true;
                        if (OptionSettings.IsRecordNameEditable())
                        {
                            if (string.IsNullOrWhiteSpace(ConvertUtility.ToString(row[string.Format("{0}", TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)])))
                            {
                                isCanInput = false;
                            }
                        }

                        if (isCanInput)
                        {
                            ButtonCellType btnMemberIn = new ButtonCellType();
                            btnMemberIn.Text = DmsLanguage.GetText(LabelId.B000000153); // "属性値入力";
                            sheet.Cells[i, 2].CellType = btnMemberIn; //属性値入力
                        }
                    }
                }

                sheet.Cells[i, 1].Value = row["ZOKUSEI_VALUE"].ToString();
                // All three cells start locked; the two checks below can only open them, so a cell
                // ends up unlocked if either check allows it.
                sheet.Cells[i, 0].Locked = true;  //属性項目名はtrueにしておく
                sheet.Cells[i, 1].Locked = true;  //属性値TRUE
                sheet.Cells[i, 2].Locked = true;  //属性値入力

                //通常は編集可能　かつ　属性値入力ボタンは表示
                //入力不可属性なら属性設定ボタンは非表示
                //読み取り専用属性なら編集不可
                if (row["INPUT_DISABLED_FLG"].ToString().Equals("0") && row["IS_READ_ONLY_MODE"].ToString().Equals("0"))
                {
                    sheet.Cells[i, 1].Locked = false;
                    if ("1".Equals(recordPageTotal.ToString()))
                    {
                        sheet.Cells[i, 2].Locked = true;//属性値入力
                    }
                    else
                    {
                        sheet.Cells[i, 2].Locked = false;//属性値入力
                        btnFlg = "1";
                    }
                }

                if (row["INPUT_DISABLED_FLG"].ToString().Equals("0"))
                {
                    // Second check, in edit mode on the current record with prvtProgress not "1".
                    // EDITABLE_MODE "3" allows editing only at progress "0", "2" at "0" or "2",
                    // and "1" at any progress that gets this far, while any other code never does.
                    // This can open rows whose IS_READ_ONLY_MODE is "1". Example: mode "2",
                    // progress "2", recordPageTotal 3 unlocks the value and the button and sets
                    // btnFlg to "1".
                    if (gamenMode == GAMEN.EDIT && isCurrent && prvtProgress.Equals("1") == false)
                    {
                        //編集モード且つ以下の保存先に属性データが存在するものであれば編集可能とする

                        //EDITABLE_MODE 1:自分で取込 2:２台目的PCで作成 3:変換データより取込 9999:自由(保存先全て存在にしないので除外)

                        bool isEditOn = false;
                        switch (row["EDITABLE_MODE"].ToString())
                        {
                            case "3"://３：変換データ
                                isEditOn = prvtProgress.Equals("0");
                                break;
                            case "2":
                                isEditOn = prvtProgress.Equals("0") || prvtProgress.Equals("2");
                                break;
                            case "1":
                                isEditOn = prvtProgress.Equals("1") == false;
                                break;
                        }

                        if (isEditOn)
                        {
                            sheet.Cells[i, 1].Locked = false;
                            if (recordPageTotal > 1)
                            {
                                sheet.Cells[i, 2].Locked = false;//属性値入力
                                btnFlg = "1";
                            }
                        }
                    }
                }
                i = i + 1;
            }



            //部品構成と同様にシート上クリック時の処理をイベント登録にする
            DmsSpread dmsspread = (DmsSpread)page.Controls.Find("Spd_Zokusei" + name, true)[0];
            // The grid control is found by the name "Spd_Zokusei" plus the sheet name, searching
            // nested controls; indexing [0] throws if the page holds no such control.
            SheetView wkSheet = dmsspread.ActiveSheet;

            // シート上クリック時の処理
            dmsspread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(async (sender, e) =>
            {
                ///属性ボタンのセルタイプの場合
                if (sheet.Cells[e.Row, e.Column].CellType is ButtonCellType && "1".Equals(btnFlg))
                {
                    try
                    {
                            DataTable ikatuList = table;
                            DataRow row = ((DataTable)dmsspread.ActiveSheet.DataSource).Rows[e.Row];
                            string type = ConvertUtility.ToString(row[string.Format("{0}", TBM_ZOKUSEI_KOMOKU.INPUT_TYPE)], "1");
                            int rowCnt = e.Row;

                            //入力チェックをせずに入力エラー色のセルを解除してしまっていた
                            //一旦入力エラー色を解除し違う場所でエラーの場合復活しておく

                            var valueCell = wkSheet.Cells[rowCnt, 1];
                            var valueText = valueCell.Text;

                            // A red error colour left by an earlier failed click is cleared first,
                            // restoring the stripes: odd rows LightGray, even rows
                            // SPREAD_NOT_INPUT_BACK_COLOR, so row 3 becomes LightGray and row 4
                            // the not-input colour; setSpreadErrorColor sets it again if the check
                            // fails.
                            if (valueCell.BackColor == DmsConstColor.ERROR_BACK_COLOR)
                            {
                                valueCell.BackColor = rowCnt % 2 == 1 ? Color.LightGray : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                            }


                            // Check boxes are exempt from the required check; for other types a
                            // blank value on a MUST_INPUT_FLG "1" row shows E0001 with "group :
                            // item" and returns before any record is changed.
                            if ("4".Equals(type) == false)
                            {
                                bool isMustInput = "1".Equals(row[string.Format("{0}", TBM_ZOKUSEI_SET.MUST_INPUT_FLG)]);
                                string itemName = $"{ConvertUtility.ToString(row["ZOKUSEI_GROUP_NAME"])} : {ConvertUtility.ToString(row["ZOKUSEI_KOMOKU_NAME"])}";

                                if (isMustInput && string.IsNullOrWhiteSpace(valueText))
                                {
                                    DMSMessageBox.ShowMessage("E0001", itemName);
                                    setSpreadErrorColor(wkSheet, rowCnt, 1);
                                    return;
                                }
                            }

                            string targetSelectId = string.Empty;
                            string targetValue = string.Empty;
                            // The value to copy is put into stored form: a check box gives "1"
                            // when the bound row's ZOKUSEI_VALUE is "True" and "0" otherwise, a
                            // blank stays empty, and any other text first goes through
                            // checkSpreadInput.
                            if (type.Equals("4"))
                            {
                                if (row["ZOKUSEI_VALUE"].Equals("True"))
                                {
                                    targetValue = "1";
                                }
                                else
                                {
                                    targetValue = "0";
                                }
                            }
                            else
                            {
                                //値の被覆のため取得してない属性をチェック
                                if (string.IsNullOrWhiteSpace(valueText))
                                {
                                    targetValue = string.Empty;
                                }
                                else
                                {
                                    //入力チェックを通す
                                    checkSpreadInput(wkSheet, rowCnt, 1, row);
                                    targetValue = valueText;

                                    switch (type)
                                    {
                                        case "2":
                                            //日付
                                            string currentPattern = ((FarPoint.Win.Spread.CellType.DateTimeCellType)wkSheet.Cells[rowCnt, 1].CellType).UserDefinedFormat;
                                            // The text is parsed with the cell's display format
                                            // and written back as yyyy/MM/dd, the reverse of the
                                            // load step above; text that does not fit the format
                                            // makes ParseExact throw, and the catch below reports
                                            // it.
                                            targetValue = DateTime.ParseExact(valueText, currentPattern, null).ToString("yyyy/MM/dd");
                                            break;
                                        case "6":
                                            //コンボボックス
                                            bool isSelectOnly = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)wkSheet.Cells[rowCnt, 1].CellType).EditorValue == EditorValue.ItemData;
                                            // Select-only combos hold the ZOKUSEI_SELECT_ID as
                                            // their value because getInputZokuseiCellType sets
                                            // EditorValue.ItemData. Editable combos match the
                                            // typed text against SELECT_LIST by
                                            // ZOKUSEI_SELECT_VALUE, with single quotes doubled for
                                            // the filter syntax, and take the first match's id.
                                            // Without a match the select id stays empty.
                                            if (isSelectOnly)
                                            {
                                                targetSelectId = ConvertUtility.ToString(wkSheet.Cells[rowCnt, 1].Value);
                                            }
                                            else
                                            {
                                                DataTable selectList = (DataTable)row[COLUMNS.SELECT_LIST.ToString()];
                                                if (selectList != null && selectList.Rows.Count > 0)
                                                {
                                                    DataRow[] checker = selectList.Select(string.Format("ZOKUSEI_SELECT_VALUE = '{0}'", targetValue.Replace("'", "''")));
                                                    if (checker.Length > 0)
                                                    {
                                                        targetSelectId = ConvertUtility.ToString(checker[0]["ZOKUSEI_SELECT_ID"].ToString());
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            // Each record in propertiesListUpdate with UPD_STATUS "1" is searched
                            // for the first group with this ZOKUSEI_GROUP_ID and, inside it, the
                            // first item with this ZOKUSEI_KOMOKU_ID; that item gets the select id
                            // and value and the group's UPD_FLG is set to "1".
                            string targetGroupId = ConvertUtility.ToString(row[string.Format("{0}", TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)]);
                            string targetKomokuId = ConvertUtility.ToString(row[string.Format("{0}", TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)]);
                            // updCnt counts records, not items, since each record yields at most
                            // one match; e.g. three flagged records holding the item give 3 in the
                            // S0011 message, and zero matches show nothing.
                            int updCnt = 0;
                            foreach (DataRow prop in propertiesListUpdate.Rows)
                            {
                                if ("1".Equals(prop[COLUMNS.UPD_STATUS.ToString()]))
                                {
                                    foreach (DataRow grp in ((DataTable)prop[COLUMNS.KOMOKU_LIST.ToString()]).Rows)
                                    {
                                        if (targetGroupId.Equals(grp[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString()))
                                        {
                                            foreach (DataRow kmk in ((DataTable)grp[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()]).Rows)
                                            {
                                                if (targetKomokuId.Equals(kmk[TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString()].ToString()))
                                                {
                                                    kmk[TBW_ZOKUSEI.ZOKUSEI_SELECT_ID.ToString()] = targetSelectId;
                                                    kmk[TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()] = targetValue;
                                                    grp[COLUMNS.UPD_FLG.ToString()] = "1";
                                                    updCnt++;
                                                    break;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            if (updCnt > 0)
                            {
                                ShowMessage("S0011", updCnt.ToString()); //図面に一括で項目を設定しました。 保存をクリックして登録してください。
                            }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in this branch, including a date that does not parse, is
                        // sent through DmsSendException with the user id and form name rather than
                        // escaping the handler.
                        await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                    }
                }
                ///リンクセルの場合リンクを開く
                else if (sheet.Cells[e.Row, e.Column].CellType is HyperLinkCellType)
                {
                    // Hyperlink cells are built by getInputZokuseiCellType for read-only link
                    // rows; a blank link does nothing, and an error while opening is shown to the
                    // user.
                    var link = ((HyperLinkCellType)sheet.Cells[e.Row, e.Column].CellType).Link;
                    if (!string.IsNullOrWhiteSpace(link))
                    {
                        try
                        {
                            DrawingManagementCommon.Files.DmsRecordFile.OpenPath(@link);
                        }
                        catch (Exception ex)
                        {
                            ShowException(ex);
                        }
                    }
                }
            });
        }
        /// <summary>
        /// IMEモードをEnumに変換
        /// </summary>
        /// <param name="imeMode"></param>
        /// <returns></returns>
        protected virtual ImeMode SetIme(string imeMode)
        {
            // Every code other than "1", including unknown ones, maps to ImeMode.Off.
            return ("1" == imeMode) ? ImeMode.On : ImeMode.Off;
        }

        /// <summary>
        /// 属性をセットするテキストセルの属性を作成
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private ICellType getInputZokuseiCellType(DataRow row)
        {
            // A missing INPUT_TYPE defaults to "1"; if TryParse fails, type keeps the enum's
            // default value and the switch branches on that.
            Enum.TryParse(ConvertUtility.ToString(row["INPUT_TYPE"], "1"), out DmsZokuseiType type);
            string inputForm = ConvertUtility.ToString(row["INPUT_FORM"], "");

            //入力制御対応 テキストボックスへのマウス操作不可、コンボボックスの展開ボタン非表示
            bool isInputDisabled = "1".Equals(row["INPUT_DISABLED_FLG"]);
            // isInputDisabled only hides the date drop-down button, while isReadOnlyMode also
            // selects the read-only display used for currency and link cells.
            bool isReadOnlyMode = "1".Equals(row["IS_READ_ONLY_MODE"]);

            // In edit mode the read-only flag is lifted by the same EDITABLE_MODE and prvtProgress
            // rule that setTabSpread uses to unlock cells, here without its isCurrent check; e.g.
            // mode "3" at progress "1" stays read-only.
            if (gamenMode == GAMEN.EDIT)
            {
                //EDITABLE_MODE 1:自分で取込 2:２台目的PCで作成 3:変換データより取込 9999:自由
                var EDITABLE_MODE = row["EDITABLE_MODE"].ToString();
                if (EDITABLE_MODE.Equals("3"))
                {
                    //3:変換データより取込
                    if (prvtProgress.Equals("0")) isReadOnlyMode = false;
                }
                else if (EDITABLE_MODE.Equals("2"))
                {
                    //2:２台目的PCで作成
                    if (prvtProgress.Equals("0") || prvtProgress.Equals("2")) isReadOnlyMode = false;
                }
                else if (EDITABLE_MODE.Equals("1"))
                {
                    //1:自分で取込
                    if (!prvtProgress.Equals("1")) isReadOnlyMode = false;
                }
            }

            switch (type)
            {
                case DmsZokuseiType.日付:
                    //日付
                    DateTimeCellType datetype = new DateTimeCellType();
                    datetype.SubEditor = new SpreadDropDownMonthCalendar();
                    datetype.DropDownButton = !(isReadOnlyMode || isInputDisabled);
                    // INPUT_FORM, when set, is the display format, otherwise yyyy/MM/dd;
                    // setTabSpread and the click handler convert between this format and the
                    // stored yyyy/MM/dd.
                    datetype.DateTimeFormat = DateTimeFormat.UserDefined;
                    if (!string.IsNullOrWhiteSpace(inputForm))
                    {
                        datetype.UserDefinedFormat = inputForm;
                    }
                    else
                    {
                        datetype.UserDefinedFormat = @"yyyy/MM/dd";
                    }
                    return datetype;
                case DmsZokuseiType.通貨型:
                    CurrencyCellType cType = new CurrencyCellType();

                    // LENGTH_INT and LENGTH_DEC give the integer and fraction digit counts; a
                    // blank LENGTH_DEC means no decimal places.
                    int length_int = ConvertUtility.ToInt(row["LENGTH_INT"], 0);
                    int length_def = ConvertUtility.ToInt(row["LENGTH_DEC"], 0);
                    string input_form = ConvertUtility.ToString(row["INPUT_FORM"], "");
                    cType.DecimalPlaces = length_def > 0 ? length_def : 0;
                    cType.ShowCurrencySymbol = false;

                    cType.Separator = ",";
                    // The separator and a currency symbol are shown only on read-only rows that
                    // have an INPUT_FORM, so editable cells show a bare number.
                    cType.ShowSeparator = (isReadOnlyMode && !string.IsNullOrWhiteSpace(ConvertUtility.ToString(row["INPUT_FORM"], "")));

                    if (isReadOnlyMode && !string.IsNullOrWhiteSpace(input_form))
                    {
                        if (input_form.IndexOf(cType.Separator) >= 0)
                        {
                            cType.ShowSeparator = true;
                        }

                        string regexstr = "";
                        // Text before the number pattern in INPUT_FORM becomes a leading symbol,
                        // otherwise text after it a trailing one: "$#,##0.00" gives pre "$" shown
                        // before the number, and "#,##0.00 pt" gives empty pre and pst " pt" shown
                        // after it.
                        if (input_form.Contains("#,"))
                        {
                            regexstr = @"^(?<pre>.*|)(?<aaa>#,|#,##)(?<zero>0)(?<dot>\.|)(?<digits>0*|)(?<pst>.*)$";
                        }
                        else
                        {
                            regexstr = @"^(?<pre>.*|)(?<zero>0)(?<dot>\.|)(?<digits>0*|)(?<pst>.*)$";
                        }

                        var matchs = System.Text.RegularExpressions.Regex.Matches(input_form, regexstr);
                        if (matchs.Count > 0)
                        {
                            var pre = matchs[0].Groups["pre"].Value;
                            var pst = matchs[0].Groups["pst"].Value;
                            if (pre.Length > 0)
                            {
                                cType.CurrencySymbol = pre;
                                cType.NegativeFormat = CurrencyNegativeFormat.SymbolNSpaceAndNumber;
                                cType.PositiveFormat = CurrencyPositiveFormat.SymbolNSpaceAndNumber;
                                cType.ShowCurrencySymbol = true;

                            }
                            else if (pst.Length > 0)
                            {
                                cType.CurrencySymbol = pst;
                                cType.NegativeFormat = CurrencyNegativeFormat.NumberNSpaceSymbol;
                                cType.PositiveFormat = CurrencyPositiveFormat.NumberNSpaceSymbol;
                                cType.ShowCurrencySymbol = true;
                            }
                        }
                    }

                    string regexp;
                    if (length_def > 0)
                    {
                        // The bounds are all nines in each digit count: LENGTH_INT 5 and
                        // LENGTH_DEC 2 give "99999.99", so values run from -99999.99 to 99999.99.
                        // LENGTH_INT must be at least 1, since a count of -1 makes the string
                        // constructor throw.
                        regexp = "9" + new string('9', length_int - 1) + ".9" + new string('9', length_def - 1);
                    }
                    else
                    {
                        regexp = "9" + new string('9', length_int - 1);
                    }

                    cType.MaximumValue = Decimal.Parse(regexp);
                    cType.MinimumValue = Decimal.Parse("-" + regexp);


                    cType.EnableSubEditor = false;

                    return cType;
                case DmsZokuseiType.選択:
                    CheckBoxCellType op = new CheckBoxCellType();
                    return op;
                case DmsZokuseiType.リンク:

                    // Read-only link rows get a clickable hyperlink whose text and target are both
                    // the stored value, or an empty link when none is stored; editable rows get a
                    // text box of up to 1024 characters.
                    if (isReadOnlyMode)
                    {
                        HyperLinkCellType link = new HyperLinkCellType();
                        if (!string.IsNullOrWhiteSpace(ConvertUtility.ToString(row["ZOKUSEI_VALUE"])))
                        {
                            string val = ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "");
                            link.Text = link.Link = val;
                        }
                        return link;
                    }
                    else
                    {
                        TextCellType ttype = new TextCellType();
                        ttype.MaxLength = 1024;
                        return ttype;
                    }
                case DmsZokuseiType.コンボボックス:

                    ComboBoxCellType cmdType = new ComboBoxCellType();
                    bool selectOnly = "1".Equals(row["SELECT_ONLY_FLG"]);

                    DataTable table = getDataTable(row, COLUMNS.SELECT_LIST.ToString());

                    if (table != null)
                    {
                        // Both arrays carry a blank entry at index 0 so the cell can hold no
                        // choice; n option rows give n+1 entries, e.g. two rows give "", id1, id2.
                        // A null list leaves the combo with no items.
                        string[] wkData = new string[table.Rows.Count + 1];
                        string[] wkItem = new string[table.Rows.Count + 1];
                        wkData[0] = "";
                        wkItem[0] = "";

                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            DataRow comboRow = table.Rows[i];
                            wkData[i + 1] = ConvertUtility.ToString(comboRow["ZOKUSEI_SELECT_ID"], "");
                            wkItem[i + 1] = ConvertUtility.ToString(comboRow["ZOKUSEI_SELECT_VALUE"], "");
                        }

                        cmdType.ItemData = wkData;
                        cmdType.Items = wkItem;
                    }

                    // Select-only combos store the ZOKUSEI_SELECT_ID as the cell value, which the
                    // click handler relies on; the others become editable and accept free text.
                    if (!selectOnly)
                    {
                        cmdType.Editable = true;
                    }
                    else
                    {
                        cmdType.EditorValue = EditorValue.ItemData;
                    }
                    cmdType.MaxLength = 1024;
                    return cmdType;
                case DmsZokuseiType.採番ルール:
                    string signID = ConvertUtility.ToString(row["ZOKUSEI_VALUE"], "");
                    // A numbering rule row gets a combo of rules whose value is the SAIBAN_RULE_ID
                    // only while nothing is stored; once a value exists it becomes a text box, and
                    // setTabSpread marks that row input-disabled.
                    if (string.IsNullOrWhiteSpace(signID))
                    {
                        ComboBoxCellType cmdType2 = new ComboBoxCellType();

                        DataTable table2 = getDataTable(row, COLUMNS.SAIBAN_LIST.ToString());

                        if (table2 != null)
                        {
                            string[] wkData = new string[table2.Rows.Count + 1];
                            string[] wkItem = new string[table2.Rows.Count + 1];
                            wkData[0] = "";
                            wkItem[0] = "";

                            for (int i = 0; i < table2.Rows.Count; i++)
                            {
                                DataRow comboRow = table2.Rows[i];
                                wkData[i + 1] = ConvertUtility.ToString(comboRow["SAIBAN_RULE_ID"], "");
                                wkItem[i + 1] = ConvertUtility.ToString(comboRow["SAIBAN_RULE_NAME"], "");
                            }

                            cmdType2.ItemData = wkData;
                            cmdType2.Items = wkItem;
                        }

                        cmdType2.EditorValue = EditorValue.ItemData;
                        return cmdType2;
                    }
                    else
                    {
                        TextCellType ttype = new TextCellType();
                        ttype.MaxLength = 1024;
                        return ttype;
                    }
                default:
                    TextCellType dtype = new TextCellType();
                    // Only the テキスト type takes its maximum length from LENGTH; every other type
                    // reaching the default case gets 1024.
                    dtype.MaxLength = type == DmsZokuseiType.テキスト ? ConvertUtility.ToInt(row["LENGTH"]) : 1024;
                    return dtype;
            }
        }

        /// <summary>
        /// DataTableから□一覧を作成
        /// </summary>
        /// <param name="table"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private string[] makeItemArray(DataTable table, string itemName)
        {
            // Each row's itemName column becomes a string; a DBNull value turns into an empty
            // string, and a column name the table lacks throws.
            return table.Rows.OfType<DataRow>().Select(k => k[itemName].ToString()).ToArray();
        }
    }
}

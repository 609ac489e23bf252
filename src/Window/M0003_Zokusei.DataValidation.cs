/*
 * Validates the input of a form for attribute groups, attribute items, choice values and a
 * hierarchy setting, and builds the tables and tree that go with them. Each Validate method first
 * clears earlier error colours and the status text. It then checks the controls in order and, at
 * the first failure, colours and focuses the control and throws a LogicException, which ends the
 * check. The sort-swap builders return a two-row DataTable in which each row takes the other row's
 * index as its sort key, and updateZokuseiSelect posts such a table to the server and waits for
 * the reply. The small getters at the end read one column of the first selected ListView item, so
 * the methods that call them need an item to be selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;

using Stec.Common.Log;
using Stec.Common.Utility;
using Stec.Common.Exception;
using DrawingManagement.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Window
{
    public partial class M0003_Zokusei
    {
        /// <summary>
        /// 選択属性項目の順序入れ替えレコードの作成
        /// </summary>
        /// <param name="idxOrigin">元のインデックス</param>
        /// <param name="idxDest">移動先インデックス</param>
        /// <returns>更新用のデータテーブル</returns>
        protected virtual DataTable makeTableChangeKomokuSort(int idxOrigin, int idxDest)
        {
            // Builds the rows that swap the positions of two items in Lst_Selected. For example,
            // idxOrigin 2 and idxDest 1 give a first row with SORT_KEY 1 and a second row with
            // SORT_KEY 2. Columns are looked up by their key name, so the display order of the
            // list view columns does not matter, but both indices must be valid item indices.
            DataTable table = createTableZokuseiKomoku();

            DataRow dr = table.NewRow();
            // The group id comes from the first selected item of Lst_Group, so a group must be
            // selected.
            dr[TBM_ZOKUSEI_SET.GROUP_ID.ToString()] = getGroup_GroupId();
            // This row takes its item id from the current selection, while its other values come
            // from Items[idxOrigin]. Both describe the same item when idxOrigin is the selected
            // index.
            dr[TBM_ZOKUSEI_SET.KOMOKU_ID.ToString()] = getSelected_KomokuId();
            dr[TBM_ZOKUSEI_SET.KOMOKU_NAME.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_NAME.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.REQUIRED_FLG.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.REQUIRED_FLG.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.INIT_VALUE.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.INIT_VALUE.ToString()].Index].Text;
            // Only the sort key is stored as an int here; every other field is copied as the
            // subitem's text.
            dr[TBM_ZOKUSEI_SET.SORT_KEY.ToString()] = idxDest;
            dr[TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME.ToString()].Index].Text;
            // API検索条件用の属性項目情報をセット
            dr[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].Index].Text;
            // The list-edit flag is carried along with the swap rows, so the update table has the
            // same columns for both rows.
            dr[TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG.ToString()] = Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG.ToString()].Index].Text;
            // The first row is added before the list view is changed, so it holds the item's
            // values as they were before the move.
            table.Rows.Add(dr);

            // 移動元のソートキーを変更しておく
            Lst_Selected.Items[idxOrigin].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.SORT_KEY.ToString()].Index].Text = idxDest.ToString();

            // 移動先のレコードを作成する
            dr = table.NewRow();
            // The second row reads all of its values, including the item id, from Items[idxDest].
            dr[TBM_ZOKUSEI_SET.GROUP_ID.ToString()] = getGroup_GroupId();
            dr[TBM_ZOKUSEI_SET.KOMOKU_ID.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_ID.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.KOMOKU_NAME.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_NAME.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.REQUIRED_FLG.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.REQUIRED_FLG.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.INIT_VALUE.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.INIT_VALUE.ToString()].Index].Text;
            // The item that sat at the destination takes the origin index, which completes the
            // swap.
            dr[TBM_ZOKUSEI_SET.SORT_KEY.ToString()] = idxOrigin;
            dr[TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME.ToString()].Index].Text;
            // API検索条件用の属性項目情報をセット
            dr[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG.ToString()] = Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG.ToString()].Index].Text;
            table.Rows.Add(dr);

            // 移動先のソートキーを変更しておく
            Lst_Selected.Items[idxDest].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.SORT_KEY.ToString()].Index].Text = idxOrigin.ToString();

            // The SORT_KEY texts in Lst_Selected are already swapped when this returns, even
            // though nothing has been sent to the server yet.
            return table;
        }

        /// <summary>
        /// 属性グループ名バリデーション
        /// 属性グループ名未入力チェック
        /// 属性グループ名の文字列長チェック
        /// </summary>
        protected virtual void ValidateGroupName()
        {
            // 入力エラー色、ステータスラベルを初期化
            resetErrorColor();
            // The reset runs before any check, so a colour left by an earlier failed validation is
            // cleared even when this one passes.
            resetStatusTxt();

            // The same index i addresses both the DataTable row and the sheet cell, so the spread
            // must show its rows in data-source order.
            for (int i = 0; i < ((DataTable)Spr_GroupName.DataSource).Rows.Count; i++)
            {
                // 属性グループ名の未入力チェック
                if (string.IsNullOrWhiteSpace(((DataTable)Spr_GroupName.DataSource).Rows[i][idxZokuseiGroupName].ToString()))
                {
                    // The offending cell is made active and coloured before the throw, and the
                    // loop stops at the first bad row.
                    Spr_GroupName.ActiveSheet.SetActiveCell(i, idxZokuseiGroupName);
                    
                    Spr_GroupName.ActiveSheet.Cells[i, idxZokuseiGroupName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0001, DmsLanguage.GetText(LabelId.BIND_334.ToString()));
                }
                // The limit of 256 is measured with StringUtility.GetByteCount, not with the
                // string's Length.
                string groupName = ((DataTable)Spr_GroupName.DataSource).Rows[i][idxZokuseiGroupName].ToString();
                // 文字列長が256バイトを超える場合はエラー
                if (StringUtility.GetByteCount(groupName) > 256)
                {
                    Spr_GroupName.ActiveSheet.SetActiveCell(i, idxZokuseiGroupName);
                    Spr_GroupName.ActiveSheet.Cells[i, idxZokuseiGroupName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    // The message receives the label, the limit "256" and the actual byte count.
                    throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0004
                        , DmsLanguage.GetText(LabelId.BIND_334.ToString()), "256", StringUtility.GetByteCount(groupName).ToString()); ;
                }
            }
        }

        /// <summary>
        /// 属性項目登録バリデーション
        /// 初期データチェック
        /// </summary>
        protected void ValidateKomokuSet()
        {
            // 入力エラー色、ステータスラベルを初期化
            resetErrorColor();
            // All of the checks below run only on the item that is selected in Lst_Selected.
            resetStatusTxt();

            // The input type text must be a DmsZokuseiType name. It is parsed only when an initial
            // value is entered, and Enum.Parse throws if the text does not match any name.
            string inputType = getSelected_InputType();

            // 属性値
            if (!string.IsNullOrWhiteSpace(Txt_InitValue.Text))
            {
                // バリデート処理
                DmsZokuseiType main = (DmsZokuseiType)Enum.Parse(typeof(DmsZokuseiType), inputType);
                switch (main)
                {
                    // 文字列
                    case DmsZokuseiType.str:
                        // For string items the maximum length comes from the item's LENGTH column.
                        // int.Parse requires that column to hold integer text.
                        Validator.ValidateLength(DmsLanguage.GetText(LabelId.BIND_129), Txt_InitValue, int.Parse(getSelected_Length()));
                        break;

                    // 日時
                    case DmsZokuseiType.date:
                        string dateString = getSelected_ValueSupport1();
                        // 日付書式未選択時は初期値を設定
                        if (string.IsNullOrWhiteSpace(dateString))
                        {
                            // When no date format is set for the item, the value is checked
                            // against "yyyy/MM/dd".
                            dateString = "yyyy/MM/dd";
                        }
                        Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.BIND_129), Txt_InitValue, dateString);
                        break;

                    // 数値
                    case DmsZokuseiType.int_:
                        // The digit limits for the integer part and the decimal part both come
                        // from the selected item and are parsed as int.
                        int lengthInt = int.Parse(getSelected_LengthInt());
                        int lengthDec = int.Parse(getSelected_LengthDec());

                        // This rejects text that starts or ends with IND_DOT, or that cannot be
                        // parsed as a double. When IND_DOT is absent, IndexOf gives -1, and -1 + 1
                        // = 0 never equals the length of this non-blank text, so the second test
                        // does not reject it.
                        if (Txt_InitValue.Text.IndexOf(ViewConst.IND_DOT) == 0 || Txt_InitValue.Text.IndexOf(ViewConst.IND_DOT) + 1 == Txt_InitValue.Text.Length
                            || !NumberUtility.IsDoubleParse(Txt_InitValue.Text))
                        {
                            Txt_InitValue.SetErrorColor();
                            Txt_InitValue.Focus();
                            throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0087, DmsLanguage.GetText(LabelId.BIND_129.ToString()));
                        }
                        // The sign is remembered separately so that it can be put back after the
                        // integer part has been stripped.
                        string[] parts = Txt_InitValue.Text.Trim().Split('.');
                        string hyphen = Txt_InitValue.Text.Trim().IndexOf('-') == 0 ? "-" : string.Empty;

                        // 整数部分の数値チェック
                        string inteStr = parts[0].TrimStart('-').TrimStart('0');
                        // Leading minus signs and zeros are stripped before counting digits. For
                        // example, "-007" becomes "7", which passes a lengthInt of 1, and "000"
                        // becomes empty and is replaced by ZERO.
                        if (inteStr.Length == 0) inteStr = ViewConst.ZERO;
                        // The digit count excludes the sign and leading zeros, so those never
                        // count against lengthInt.
                        if (inteStr.ToString().Length > lengthInt)
                        {
                            Txt_InitValue.SetErrorColor();
                            Txt_InitValue.Focus();
                            throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0088
                                , DmsLanguage.GetText(LabelId.BIND_129.ToString()), lengthInt.ToString(), inteStr.Length.ToString());
                        }

                        // 小数部分の数値チェック
                        if (parts.Length > 1)
                        {
                            // The decimal part is the second piece of the untrimmed text split on
                            // CH_DOT.
                            string decStr = Txt_InitValue.Text.Split(ViewConst.CH_DOT)[1];
                            // Trailing zeros are counted, so a decimal part of three characters
                            // fails a lengthDec of 2.
                            if (decStr.Length > lengthDec)
                            {
                                Txt_InitValue.SetErrorColor();
                                Txt_InitValue.Focus();
                                throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0089
                                    , DmsLanguage.GetText(LabelId.BIND_129.ToString()), lengthDec.ToString(), decStr.Length.ToString());
                            }
                            // The box is rewritten in normalized form: sign, stripped integer
                            // part, DOT, then the decimal part unchanged.
                            Txt_InitValue.Text = hyphen + inteStr + ViewConst.DOT + decStr;
                        }
                        else
                        {
                            // Without a decimal part only the sign and the stripped integer part
                            // are kept, so for example "-007" is stored as "-7".
                            Txt_InitValue.Text = hyphen + inteStr;
                        }
                        break;

                    // 真偽値
                    case DmsZokuseiType.bool_:
                        // The boolean value must be an integer between DEFAULT_BOOLEAN_MIN and
                        // DEFAULT_BOOLEAN_MAX. The extra ToString and int.Parse around the minimum
                        // give back the same integer.
                        Validator.ValidateIntegerRange(DmsLanguage.GetText(LabelId.BIND_129), Txt_InitValue, int.Parse((int.Parse(ZokuseiConst.DEFAULT_BOOLEAN_MIN)).ToString()), int.Parse(ZokuseiConst.DEFAULT_BOOLEAN_MAX), false);
                        break;

                    // 選択肢
                    case DmsZokuseiType.sel:
                        // For choice items the value must equal one of the SELECT_VALUE texts in
                        // Lst_SelectValue. string.Equals compares ordinally and case-sensitively,
                        // with no trimming.
                        bool exists = false;
                        // 選択肢の値存在チェック
                        foreach (ListViewItem item in Lst_SelectValue.Items)
                        {
                            if (item.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].Index].Text.Equals(Txt_InitValue.Text))
                            {
                                exists = true;
                                break;
                            }
                        }
                        if (!exists)
                        {
                            Txt_InitValue.SetErrorColor();
                            Txt_InitValue.Focus();
                            throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0028, DmsLanguage.GetText(LabelId.BIND_129.ToString()));
                        }
                        break;

                    // This is an exact lookup against the loaded number list; see
                    // validateKaiteiNo.
                    case DmsZokuseiType.kaitei:
                        // 制定番号は前後スペースを除去後にバリデーション/置換を実施する
                        Txt_InitValue.Text = Txt_InitValue.Text?.Trim();
                        // The trimmed text is written back first, so both the check and the stored
                        // value lack surrounding spaces.
                        validateKaiteiNo(Txt_InitValue.Text);
                        break;

                    default:
                        // Any input type not handled above is limited to a length of 1024.
                        Validator.ValidateLength(DmsLanguage.GetText(LabelId.BIND_129), Txt_InitValue, 1024);
                        break;
                }
            }
            else
            {
                // 属性初期化処理に使用するため、値がUI上はNULLの場合はStringEmptyを設定
                Txt_InitValue.Text = string.Empty;
            }

            // 必須ONかつ入力禁止ONの時は空入力を不許可
            if (Chk_Required.Checked && Chk_NotInput.Checked && string.IsNullOrWhiteSpace(Txt_InitValue.Text))
            {
                // This check is reached with a blank value, so unlike the first switch it parses
                // the input type whether or not a value was entered.
                switch ((DmsZokuseiType)Enum.Parse(typeof(DmsZokuseiType), inputType))
                {
                    // Items of type renban and kaitei may stay blank even when they are required
                    // and input-disabled.
                    case DmsZokuseiType.renban:
                    case DmsZokuseiType.kaitei:
                    // Robot 1.2.0下位互換のためにスキップする
                        break;
                    default:
                        Txt_InitValue.SetErrorColor();
                        Txt_InitValue.Focus();
                        // This message takes no label argument.
                        throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0026);
                }
            }
        }

        /// <summary>
        /// 選択属性項目（選択肢の値）の単項目チェック
        /// </summary>
        protected void ValidateSelectValue()
        {
            // 入力エラー色、ステータスラベルを初期化
            resetErrorColor();
            // The choice value name is required and is limited to 256 by Validator.ValidateLength.
            resetStatusTxt();

            // 選択肢の値
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.BIND_234), Txt_SelectValueName);
            // 文字数チェック
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.BIND_234), Txt_SelectValueName, 256);
        }

        /// <summary>
        /// Passes only when value matches a KAITEI_NO row of _kaiteiNoList. When the list is null
        /// or empty, cnt stays 0 and every value is rejected.
        /// </summary>
        protected void validateKaiteiNo(string value)
        {
            long cnt = 0;
            // リスト情報がある場合のみ検索する
            if (_kaiteiNoList != null && _kaiteiNoList.Rows.Count > 0)
            {
                // Single quotes are doubled to fit DataTable.Select filter syntax, so A'1 becomes
                // 'A''1'. A null value becomes an empty literal.
                cnt = _kaiteiNoList.Select($"{TBM_KAITEI_NO.KAITEI_NO} = '{value?.Replace("'", "''")}'").Length;
            }
            if (cnt > 0) return;

            // The exception receives a one-element array whose entry is null.
            throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0124, new string[1]);
        }

        /// <summary>
        /// 選択属性項目（選択肢の値）の順序入れ替え時の更新用データテーブルの作成
        /// </summary>
        /// <param name="idxOrigin">移動元</param>
        /// <param name="idxDestination">移動先</param>
        protected bool updateZokuseiSelect(int idxOrigin, int idxDestination)
        {
            // resultFlg becomes true only on the server-success path below.
            bool resultFlg = false;
            Dictionary<string, object> formdataDic = new Dictionary<string, object>();

            // 移動する行のデータ取得、移動先の行のデータ取得、行データをレジストリ
            DataTable tblSelect = makeTableChangeZokuseiSelectSort(idxOrigin, idxDestination);
            // The swap table is sent under the name of SAVE_REQ_PARAMS.ZokuseiSelectList.
            formdataDic.Add($"{SAVE_REQ_PARAMS.ZokuseiSelectList}", tblSelect);

            // 移動した後、ソートキーを変更しておく。
            Lst_SelectValue.Items[idxOrigin].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()].Index].Text = idxDestination.ToString();
            // The list's sort keys are swapped before the request, so they stay swapped even if
            // the request fails.
            Lst_SelectValue.Items[idxDestination].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()].Index].Text = idxOrigin.ToString();

            // The using block disposes the request object after the reply or the failure has been
            // handled.
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                // 関数名を取得
                string processType = PROC_TYPE_UPDATE_SELECT_LIST;

                // 共通パラメータ設定
                setCommonWebRequestParameters(webRequest, processType);

                // 固有パラメータ設定
                setCustomWebRequestParameters(webRequest, processType, null, formdataDic);

                // サーバーにリクエスト発行
                Task<bool> requestTask = webRequest.DoPostAsync(false, "");
                // Reading Result blocks the calling thread until the post has finished.
                if (requestTask.Result)
                {
                    // サーバーとの通信が正常に完了した場合
                    int returnCode;
                    // A completed transport can still carry a server error; checkRequestSuccess
                    // tells the two apart and outputs the return code.
                    if (checkRequestSuccess(webRequest, processType, out returnCode))
                    {
                        resultFlg = true;
                        // Completion processing runs only after the flag has been set, and only on
                        // success.
                        doRequestCompProcUpdateZokuseiSelectSort(webRequest);
                    }
                    else
                    {
                        // A server-side failure passes the server's return code to
                        // doRequestFailProc, while a failed transport passes -1.
                        doRequestFailProc(webRequest, processType, returnCode);
                    }
                }
                else
                {
                    // サーバーとの通信が正常に完了しなかった場合
                    doRequestFailProc(webRequest, processType, -1);
                }

            }
            // False covers both a failed transport and a server-side failure.
            return resultFlg;
        }

        /// <summary>
        /// 選択肢の値の更新用テーブルの作成
        /// </summary>
        /// <returns></returns>
        protected virtual DataTable createDataTableZokuseiSelect()
        {
            // SELECT_ID and SELECT_VALUE get the DataTable default type, string; SORT_KEY is typed
            // int so that it can hold the index values directly.
            DataTable table = new DataTable();
            table.Columns.Add(TBM_ZOKUSEI_SELECT.SELECT_ID.ToString());
            table.Columns.Add(TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString());
            table.Columns.Add(TBM_ZOKUSEI_SELECT.SORT_KEY.ToString(), typeof(int));
            return table;
        }

        /// <summary>
        /// 選択肢の値の順序入れ替え更新用データテーブルの作成
        /// </summary>
        /// <param name="idxOrigin">元のインデックス</param>
        /// <param name="idxDest">移動先インデックス</param>
        /// <returns>更新用のデータテーブル</returns>
        protected virtual DataTable makeTableChangeZokuseiSelectSort(int idxOrigin, int idxDest)
        {
            // Mirrors makeTableChangeKomokuSort for choice values. The first row comes from the
            // current selection through the getSelectValue_ helpers and gets idxDest; the second
            // row comes from Items[idxDest] and gets idxOrigin. Unlike the item version, this does
            // not touch the list view; updateZokuseiSelect does that.
            DataTable table = createDataTableZokuseiSelect();

            DataRow dr = table.NewRow();
            dr[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()] = getSelectValue_SelectId();
            dr[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()] = getSelectValue_SelectValue();
            // The first row's sort key is the destination index.
            dr[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()] = idxDest;
            table.Rows.Add(dr);

            dr = table.NewRow();
            dr[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()] = Lst_SelectValue.Items[idxDest].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].Index].Text;
            dr[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()] = Lst_SelectValue.Items[idxDest].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].Index].Text;
            // The second row takes the origin index, which completes the swap.
            dr[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()] = idxOrigin;
            table.Rows.Add(dr);

            return table;
        }

        /// <summary>
        /// 階層設定バリデーション
        /// </summary>
        protected void ValidateKaiso()
        {
            // 入力エラー色、ステータスラベルを初期化
            resetErrorColor();
            // An empty SelectedValue means the level is unused. Using level N requires item N and
            // every lower-numbered group, so level 1 needs only item 1.
            resetStatusTxt();

            // 「使用しない」以外チェック
            if (!Cmb_Group1.SelectedValue.Equals(String.Empty))
            {
                // 属性項目1未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_335), Cmb_Komoku1);
            }
            // Level 2 requires group 1 and item 2; each higher level adds one more group to the
            // chain.
            if (!Cmb_Group2.SelectedValue.Equals(String.Empty))
            {
                // 属性グループ1未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group1);
                // 属性項目2未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_335), Cmb_Komoku2);
            }
            if (!Cmb_Group3.SelectedValue.Equals(String.Empty))
            {
                // 属性グループ1未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group1);
                // 属性グループ2未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group2);
                // 属性項目3未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_335), Cmb_Komoku3);
            }
            if (!Cmb_Group4.SelectedValue.Equals(String.Empty))
            {
                // 属性グループ1未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group1);
                // 属性グループ2未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group2);
                // 属性グループ3未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group3);
                // 属性項目4未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_335), Cmb_Komoku4);
            }
            // Level 5 requires groups 1 to 4 and item 5, so a gap anywhere in the chain is
            // rejected.
            if (!Cmb_Group5.SelectedValue.Equals(String.Empty))
            {
                // 属性グループ1未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group1);
                // 属性グループ2未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group2);
                // 属性グループ3未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group3);
                // 属性グループ4未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_333), Cmb_Group4);
                // 属性項目5未選択チェック
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.BIND_335), Cmb_Komoku5);
            }

            // 重複チェック　
            bool hasError = false;
            // The duplicate check collects the values of the non-empty item combos in order.
            List<string> list = new List<string>();
            // The controls are found by the names Cmb_Komoku1 to Cmb_Komoku5 in
            // Lay_Kaiso.Controls, and the cast requires each one to be a DmsComboBox in that
            // container.
            for (int i = 1; i <= 5; i++)
            {
                DmsComboBox cb = (DmsComboBox)Lay_Kaiso.Controls["Cmb_Komoku" + i];
                if (cb.SelectedValue.Equals(String.Empty))
                {
                    continue;
                }

                // Unlike the checks above, the loop goes on after a hit. For example, A, B, A
                // colours only the third combo, and focus ends on the last duplicate before the
                // single throw.
                if (list.Contains(cb.SelectedValue.ToString()))
                {
                    cb.SetErrorColor();
                    cb.Focus();
                    hasError = true;
                }
                // The value is added even when it is already present, which does not change later
                // Contains results.
                list.Add(cb.SelectedValue.ToString());
            }
            if (hasError)
            {
                // The exception is thrown after all five combos have been checked, so every
                // duplicate is coloured.
                throw new LogicException(MessageUtil.EXCEPTION_TYPE_E0027, DmsLanguage.GetText(LabelId.BIND_335.ToString()));
            }
        }

        /// <summary>
        /// 入力された値からツリーのNODEを生成しツリーにセットする
        /// </summary>
        /// <param name="GroupId"></param>
        /// <param name="GroupName"></param>
        /// <param name="Lv1"></param>
        /// <param name="Lv2"></param>
        /// <param name="Lv3"></param>
        /// <param name="Lv4"></param>
        /// <param name="Lv5"></param>
        protected void setKaisoTree(string GroupId, string GroupName, DataTable Lv1, DataTable Lv2, DataTable Lv3, DataTable Lv4, DataTable Lv5)
        {
            // Rebuilds the preview from scratch with the group name as the root. Each row of a
            // level is nested under every node of the level above, so level sizes 3, 2 and 2 give
            // 1 + 3 + 6 + 12 = 22 nodes.
            Tree_KaisoPreview.Nodes.Clear();

            DmsTreeNode root = new DmsTreeNode(GroupName);
            root.ZokuseiGroupId = GroupId;
            // The root gets only the group id and no item id or Tag.
            Tree_KaisoPreview.Nodes.Add(root);

            // LV1
            if (Lv1 != null)
            {
                // A null level stops the nesting there, so when Lv2 is null, Lv3 to Lv5 are
                // ignored. An empty table has the same effect.
                foreach (DataRow row1 in Lv1.Rows)
                {
                    DmsTreeNode node1 = new DmsTreeNode(row1[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].ToString());
                    node1.ZokuseiGroupId = GroupId;
                    node1.ZokuseiKoumokuId = row1[TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString()].ToString();
                    // Tag holds the choice id as a string. Every row must have SELECT_VALUE,
                    // KOMOKU_ID and SELECT_ID columns.
                    node1.Tag = row1[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].ToString();
                    root.Nodes.Add(node1);

                    // LV2
                    if (Lv2 != null)
                    {
                        foreach (DataRow row2 in Lv2.Rows)
                        {
                            DmsTreeNode node2 = new DmsTreeNode(row2[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].ToString());
                            node2.ZokuseiGroupId = GroupId;
                            node2.ZokuseiKoumokuId = row2[TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString()].ToString();
                            node2.Tag = row2[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].ToString();
                            // A fresh node2 is created for each node1, so the same Lv2 row appears
                            // once under every level-1 node.
                            node1.Nodes.Add(node2);

                            // LV3
                            if (Lv3 != null)
                            {
                                foreach (DataRow row3 in Lv3.Rows)
                                {
                                    DmsTreeNode node3 = new DmsTreeNode(row3[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].ToString());
                                    node3.ZokuseiGroupId = GroupId;
                                    node3.ZokuseiKoumokuId = row3[TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString()].ToString();
                                    node3.Tag = row3[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].ToString();
                                    node2.Nodes.Add(node3);

                                    // LV4
                                    if (Lv4 != null)
                                    {
                                        foreach (DataRow row4 in Lv4.Rows)
                                        {
                                            DmsTreeNode node4 = new DmsTreeNode(row4[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].ToString());
                                            node4.ZokuseiGroupId = GroupId;
                                            node4.ZokuseiKoumokuId = row4[TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString()].ToString();
                                            node4.Tag = row4[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].ToString();
                                            node3.Nodes.Add(node4);

                                            // LV5
                                            if (Lv5 != null)
                                            {
                                                foreach (DataRow row5 in Lv5.Rows)
                                                {
                                                    DmsTreeNode node5 = new DmsTreeNode(row5[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].ToString());
                                                    node5.ZokuseiGroupId = GroupId;
                                                    node5.ZokuseiKoumokuId = row5[TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString()].ToString();
                                                    node5.Tag = row5[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].ToString();
                                                    // The deepest level is reached only when all of Lv1
                                                    // to Lv4 are non-null and non-empty.
                                                    node4.Nodes.Add(node5);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like the getters below, this reads SelectedItems[0] and throws when nothing is selected.
        /// </summary>
        protected virtual string getGroup_GroupId()
        {
            return Lst_Group.SelectedItems[0].SubItems[Lst_Group.Columns[TBM_ZOKUSEI_GROUP.GROUP_ID.ToString()].Index].Text;
        }

        protected string getGroup_GroupName()
        {
            // The group name column is found by the TBM_ZOKUSEI_GROUP_NAME key name.
            return Lst_Group.SelectedItems[0].SubItems[Lst_Group.Columns[TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString()].Index].Text;
        }

        protected string getSelected_KomokuId()
        {
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SET.KOMOKU_ID.ToString()].Index].Text;
        }

        protected string getSelected_KomokuName()
        {
            // The column key comes from TBM_ZOKUSEI_KOMOKU_NAME, not from TBM_ZOKUSEI_SET.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString()].Index].Text;
        }

        protected string getSelected_SortKey()
        {
            // The column of Lst_Selected is looked up by the TBM_ZOKUSEI_SELECT.SORT_KEY name.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()].Index].Text;
        }

        protected string getSelected_InputType()
        {
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].Index].Text;
        }

        protected string getSelected_Length()
        {
            // Returns text; ValidateKomokuSet parses it with int.Parse.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.LENGTH.ToString()].Index].Text;
        }

        protected string getSelected_LengthInt()
        {
            // Returns the integer-digit limit as text, which the numeric check parses with
            // int.Parse.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.LENGTH_INT.ToString()].Index].Text;
        }

    }
}

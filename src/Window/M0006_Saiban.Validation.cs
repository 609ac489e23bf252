/*
 * Swaps, clears and validates the numbering blocks of this form, keeping each block's controls in
 * Lay_SaibanBlock in step with the matching row of the _ruleList DataTable. Block N uses the
 * controls whose names end in N and row N-1 of _ruleList. checkHeaderInput validates the header
 * fields through Validator, and checkBlockInput validates each block in use from the values stored
 * in _ruleList. The chk* helpers report failure only by throwing LogicException with a message
 * code and arguments, so validation stops at the first failing value. resetErroColor and clearData
 * undo error colouring and input for all nine block slots.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;
using Stec.Common.Utility;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    public partial class M0006_Saiban : DmsBaseForm
    {

        /// <summary>
        /// データのブロック交換
        /// </summary>
        /// <param name="blockNo">ブロック番号１</param>
        /// <param name="pointNo">ブロック番号２</param>
        private void swapBlockData(int blockNo, int pointNo)
        {
            // Block numbers are 1-based for control names and 0-based as row indexes; for example,
            // swapping blocks 2 and 5 touches controls ending in 2 and 5 and rows 1 and 4.
            int sBlockNo = blockNo - 1;
            int pBlockNo = pointNo - 1;
            // ブロック番号１
            DmsComboBox blockCmb = (DmsComboBox)Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + blockNo];
            DmsLabel blockLabel = (DmsLabel)Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + blockNo];
            DmsCheckbox blockChk = (DmsCheckbox)Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + blockNo];
            // ブロック番号１の値を保持
            int Kind = blockCmb.SelectedIndex;
            // Block 1's control values are saved here because block 1 is overwritten from block 2
            // before block 2 receives them.
            string Label = blockLabel.Text;
            bool Key = blockChk.Checked;

            // 採番ルールの入れ替え
            DataRow tempRule = _ruleList.NewRow();
            // NewRow only builds a detached row with the table's columns, so tempRule serves as a
            // buffer for row sBlockNo and is never added to _ruleList.
            tempRule[TBM_SAIBAN_RULE.LINE_NO.ToString()] = blockNo; //1
            tempRule[TBM_SAIBAN_RULE.SET_TYPE.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.SET_TYPE.ToString()]; //2
            tempRule[TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.FINALSTATIC.ToString()]; //3
            tempRule[TBM_SAIBAN_RULE.SERIALNO.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.SERIALNO.ToString()]; //4
            tempRule[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()]; //5
            tempRule[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()]; //6
            tempRule[TBM_SAIBAN_RULE.ZOUBUN.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ZOUBUN.ToString()]; //7
            tempRule[TBM_SAIBAN_RULE.START_NO.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.START_NO.ToString()]; //8
            tempRule[TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.MAX_VALUE.ToString()]; //9
            tempRule[TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ATTRVALUE.ToString()]; //10
            tempRule[TBM_SAIBAN_RULE.UME_MOJI.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.UME_MOJI.ToString()]; //11
            tempRule[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()]; //12
            // The SaibanChangeList column holds the DataTable that checkBlockInput later casts and
            // reads, so the block's table object moves with the rest of the row.
            tempRule["SaibanChangeList"] = _ruleList.Rows[sBlockNo]["SaibanChangeList"]; //13

            // ブロック番号２
            DmsComboBox pointCmb = (DmsComboBox)Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + pointNo];
            // Passing the same number twice leaves the block unchanged, because the buffered
            // values are written back to the same controls and row.
            DmsLabel pointLabel = (DmsLabel)Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + pointNo];
            DmsCheckbox pointChk = (DmsCheckbox)Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + pointNo];
            // ブロック番号２をブロック番号１に入れ込み
            blockCmb.SelectedIndex = pointCmb.SelectedIndex;
            blockLabel.Text = pointLabel.Text;
            blockChk.Checked = pointChk.Checked;

            // 採番ルールの入れ替え
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.LINE_NO.ToString()] = blockNo; //1
            // Row sBlockNo takes every column of row pBlockNo except LINE_NO, which stays blockNo,
            // so line numbers follow row position rather than content.
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.SET_TYPE.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.SET_TYPE.ToString()]; //2
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.FINALSTATIC.ToString()]; //3
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.SERIALNO.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.SERIALNO.ToString()]; //4
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()]; //5
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()]; //6
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ZOUBUN.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ZOUBUN.ToString()]; //7
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.START_NO.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.START_NO.ToString()]; //8
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.MAX_VALUE.ToString()]; //9
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ATTRVALUE.ToString()]; //10
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.UME_MOJI.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.UME_MOJI.ToString()]; //11
            _ruleList.Rows[sBlockNo][TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()]; //12
            _ruleList.Rows[sBlockNo]["SaibanChangeList"] = _ruleList.Rows[pBlockNo]["SaibanChangeList"]; //13

            // ブロック番号１の値をブロック番号２に入れ込み
            pointCmb.SelectedIndex = Kind;
            // The saved block 1 values now go into block 2's controls, which completes the control
            // swap.
            pointLabel.Text = Label;
            pointChk.Checked = Key;

            // 採番ルールの入れ替え
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.LINE_NO.ToString()] = pointNo; //1
            // Row pBlockNo is filled from the buffer, and LINE_NO is set to pointNo so both rows
            // keep their positional line numbers.
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.SET_TYPE.ToString()] = tempRule[TBM_SAIBAN_RULE.SET_TYPE.ToString()]; //2
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = tempRule[TBM_SAIBAN_RULE.FINALSTATIC.ToString()]; //3
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.SERIALNO.ToString()] = tempRule[TBM_SAIBAN_RULE.SERIALNO.ToString()]; //4
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = tempRule[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()]; //5
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = tempRule[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()]; //6
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ZOUBUN.ToString()] = tempRule[TBM_SAIBAN_RULE.ZOUBUN.ToString()]; //7
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.START_NO.ToString()] = tempRule[TBM_SAIBAN_RULE.START_NO.ToString()]; //8
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = tempRule[TBM_SAIBAN_RULE.MAX_VALUE.ToString()]; //9
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = tempRule[TBM_SAIBAN_RULE.ATTRVALUE.ToString()]; //10
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.UME_MOJI.ToString()] = tempRule[TBM_SAIBAN_RULE.UME_MOJI.ToString()]; //11
            _ruleList.Rows[pBlockNo][TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = tempRule[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()]; //12
            _ruleList.Rows[pBlockNo]["SaibanChangeList"] = tempRule["SaibanChangeList"]; //13
        }

        /// <summary>
        /// エラー発生時の文字色を戻す
        /// </summary>
        private void resetErroColor()
        {
            // 設定ヘッダー情報のエラーカラーをリセット
            Txt_SaibanRuleName.ResetErrorColor();
            // The header fields are reset first, then the block controls.
            Txt_Setumei.ResetErrorColor();
            Cmb_UseZokuseiGroup.ResetErrorColor();
            Cmb_ZokuseiGroup.ResetErrorColor();
            Cmb_ZokuseiKomoku.ResetErrorColor();

            // All nine block slots are reset, whatever Cmb_UseBlockNum shows, so colour left on a
            // block that is now hidden is cleared too.
            for (int blockNo = 1; blockNo < 10; blockNo++)
            {
                DmsComboBox cmbKind = (DmsComboBox)Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + blockNo];
                DmsLabel lblSetValue = (DmsLabel)Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + blockNo];
                cmbKind.ResetErrorColor();
                lblSetValue.ResetErrorColor();
            }
            // Clearing StatusMessage removes the error text shown with the colouring.
            StatusMessage = "";
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void clearData()
        {
            // 変更前の属性グループ情報
            _bfUseZokuseiGroup = string.Empty;

            // 画面項目
            Txt_Setumei.Text = string.Empty;
            // Clears the header text fields before the group combos are rebound.
            Txt_SaibanRuleName.Text = string.Empty;
            // Rebinds the group combo to the _zokuseiGroupList rows whose IS_ABSTRACT is '0',
            // showing ZOKUSEI_GROUP_NAME and using ZOKUSEI_GROUP_RID as the value; CopyToDataTable
            // throws InvalidOperationException when no row matches.
            Cmb_UseZokuseiGroup.setDataTable(_zokuseiGroupList.Select(TBM_ZOKUSEI_GROUP.IS_ABSTRACT + "=" + "'" + "0" + "'").CopyToDataTable(),
                                                COLUMNS.ZOKUSEI_GROUP_NAME.ToString(),
                                                TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_RID.ToString());
            // The two dependent combos are emptied by dropping their data source, so no stale
            // group or item can stay selected.
            Cmb_ZokuseiGroup.DataSource = null;
            Cmb_ZokuseiKomoku.DataSource = null;

            // The block-count combo goes back to its first entry.
            Cmb_UseBlockNum.SelectedIndex = 0;
            // SelectedIndex -1 leaves each kind combo with no selection; this matters because
            // checkBlockInput converts a missing SelectedValue to an empty string.
            for (int blockNo = 1; blockNo < 10; blockNo++)
            {
                DmsComboBox cmbKind = (DmsComboBox)Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + blockNo];
                DmsLabel lblSetValue = (DmsLabel)Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + blockNo];
                DmsCheckbox chkKeySet = (DmsCheckbox)Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + blockNo];
                cmbKind.SelectedIndex = -1;
                lblSetValue.Text = "";
                chkKeySet.Checked = false;
            }
            // The three number text fields are cleared along with the block settings.
            Txt_FirstNo.Text = string.Empty;
            Txt_SecondNo.Text = string.Empty;
            Txt_ThirdNo.Text = string.Empty;

            // 画面内で保持する情報
            newSaibanRuleList();
        }

        /// <summary>
        /// ヘッダ情報入力チェック処理
        /// </summary>
        private void checkHeaderInput()
        {
            // Each check passes the localised field label from DmsLanguage to Validator: the rule
            // name is required and limited to 128, the description is limited to 256, and all
            // three group combos need a selection.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.LabelId_Saiban_Name), Txt_SaibanRuleName);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.LabelId_Saiban_Name), Txt_SaibanRuleName, 128);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.LabelId_Saiban_Setumei), Txt_Setumei, 256);
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LabelId_Saiban_ZokuseiIppan), Cmb_UseZokuseiGroup);
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LabelId_Saiban_GroupIppan), Cmb_ZokuseiGroup);
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LabelId_Saiban_KomokuIppan), Cmb_ZokuseiKomoku);
        }

        /// <summary>
        /// ブロック情報入力チェック処理
        /// </summary>
        private bool checkBlockInput()
        {
            // countSeq counts the sequence blocks of kind "3" among the blocks in use, which the
            // check after the loop needs.
            int countSeq = 0;
            // Only the first blockMaxCount blocks are checked; for example, a selected value of
            // "4" checks blocks 1 to 4, which are rows 0 to 3.
            int blockMaxCount = int.Parse(Cmb_UseBlockNum.SelectedValue.ToString());
            // The loop index here is 0-based, so the control names use blockNo + 1 and the row
            // index uses blockNo directly.
            for (int blockNo = 0; blockNo < blockMaxCount; blockNo++)
            {
                DmsButton btnBlock = (DmsButton)Lay_SaibanBlock.Controls[CTL_BTN_BLOCK_NAME + (blockNo + 1)];
                DmsComboBox cmbKind = (DmsComboBox)Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + (blockNo + 1)];
                // The block button's text plus " -> " is put before each field label, so every
                // message says which block failed.
                string messagePrefix = btnBlock.Text + " -> ";

                // Convert.ToString returns an empty string for a null SelectedValue, so an
                // unselected kind matches no case below.
                string selectKind = Convert.ToString(cmbKind.SelectedValue);
                Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LabelId_Saiban_Block_Kind), cmbKind);
                // The switch checks only kinds "0" to "3"; any other value passes without
                // block-specific checks.
                switch (selectKind)
                {
                    // Kind "0" reads its fixed value from FINALSTATIC, which must be non-blank,
                    // single-byte only, free of banned characters and at most 20 bytes.
                    case "0":
                        // 固定値追加
                        string colPsfFixedValue = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString();
                        chkRequired(colPsfFixedValue, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_FixeValue)});
                        chkHhankaku(colPsfFixedValue, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_FixeValue)});
                        chkBanChar(colPsfFixedValue, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_FixeValue)});
                        chkByte(colPsfFixedValue, 20, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_FixeValue)});
                        break;
                    // Kind "1" reads its delimiter from SERIALNO, which must be chosen (E0002
                    // rather than E0001) and free of banned characters.
                    case "1":
                        // 区切り文字追加
                        string colPsfDelmitaChar = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.SERIALNO.ToString()].ToString();
                        chkNoSelect(colPsfDelmitaChar, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_DelimitainCode)});
                        chkBanChar(colPsfDelmitaChar, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_DelimitainCode)});
                        break;
                    // Kind "2" requires an item ID in ZOKUSEI_KOMOKU_ID, then checks each
                    // replacement string in the row's SaibanChangeList table.
                    case "2":
                        // 属性値追加
                        string colPsfZokuseiCode = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                        chkNoSelect(colPsfZokuseiCode, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_KomokuIppan)});
                        // 追加置換設定
                        DataTable zokuseiChangeListTable = (DataTable)_ruleList.Rows[blockNo]["SaibanChangeList"];
                        // Each AFTER_STR gets the same four checks as a fixed value, and a table
                        // with no rows passes.
                        foreach (DataRow row in zokuseiChangeListTable.Rows)
                        {
                            string val = row[TBM_SAIBAN_CHANGE.AFTER_STR.ToString()].ToString();
                            chkRequired(val, new string[]{
                                messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_AddChangeValue)});
                            chkHhankaku(val, new string[]{
                                messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_AddChangeValue)});
                            chkBanChar(val, new string[]{
                                messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_AddChangeValue)});
                            chkByte(val, 20, new string[]{
                                messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_AddChangeValue)});
                        }
                        break;
                    // Kind "3" is the sequence block, so it is counted before its fields are
                    // checked.
                    case "3":
                        // シーケンス生成
                        countSeq++;
                        // START_NO is shown with the minimum-value label and must be a non-blank
                        // integer from 0 to 999999999.
                        string colPsfSeqMin = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.START_NO.ToString()].ToString();
                        chkRequired(colPsfSeqMin, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue)});
                        chkNumber(colPsfSeqMin, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue)});
                        chkNumberRange(colPsfSeqMin, 0, 999999999, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue)});

                        // MAX_VALUE is shown with the step label and must be an integer from 1 to
                        // 999999999.
                        string colPsfSeqStep = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.MAX_VALUE.ToString()].ToString();
                        chkRequired(colPsfSeqStep, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step)});
                        chkNumber(colPsfSeqStep, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step)});
                        chkNumberRange(colPsfSeqStep, 1, 999999999, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step)});

                        // ZOUBUN is shown with the range label and must be an integer from 1 to
                        // 999999999.
                        string colPsfSeqRange = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.ZOUBUN.ToString()].ToString();
                        chkRequired(colPsfSeqRange, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Range)});
                        chkNumber(colPsfSeqRange, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Range)});
                        chkNumberRange(colPsfSeqRange, 1, 999999999, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Range)});

                        // ATTRVALUE, shown with the zero-padding label, only needs a selection
                        // here; it is parsed as the digit width below.
                        string colPsfSeqZeroSup = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString();
                        chkNoSelect(colPsfSeqZeroSup, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_ZeroSup)});

                        string colPsfSatueiMojiKbn = _ruleList.Rows[blockNo][TBM_SAIBAN_RULE.UME_MOJI.ToString()].ToString();

                        // UME_MOJI must be exactly one ASCII letter or digit, since it must be
                        // alphanumeric and at most 1 byte.
                        chkRequired(colPsfSatueiMojiKbn, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_SatueiTaisyosyubetu)});
                        chkHhankakuEiSu(colPsfSatueiMojiKbn, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_SatueiTaisyosyubetu)});
                        chkByte(colPsfSatueiMojiKbn, 1, new string[]{
                            messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_SatueiTaisyosyubetu)});
                        // A digit is accepted only if it is "0"; for example, "A" and "0" pass,
                        // while "5" throws E0044.
                        if (NumberUtility.IsIntParse(colPsfSatueiMojiKbn))
                        {
                            if (!colPsfSatueiMojiKbn.Equals("0"))
                            {
                                throw new LogicException("E0044", new string[]{
                                    messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_SatueiTaisyosyubetu)});
                            }
                        }

                        // The digit width must be at least the character length of each number.
                        // With width 3 and a minimum of "1000", length 4 fails with E0007 and
                        // arguments "0", "999", "1000"; PadLeft builds the width-many 9s.
                        if (int.Parse(colPsfSeqZeroSup) < colPsfSeqMin.Length)
                        {
                            throw new LogicException("E0007", new string[]
                            {
                                    messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue),
                                    "0",
                                    "9".PadLeft(int.Parse(colPsfSeqZeroSup),'9'),
                                    colPsfSeqMin.ToString()
                            });
                        }

                        // The same width test is applied to the MAX_VALUE text, with 1 as the
                        // lower bound in the message.
                        if (int.Parse(colPsfSeqZeroSup) < colPsfSeqStep.Length)
                        {
                            throw new LogicException("E0007", new string[]
                            {
                                   messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step),
                                   "1",
                                   "9".PadLeft(int.Parse(colPsfSeqZeroSup),'9'),
                                   colPsfSeqStep.ToString()
                            });
                        }

                        // The same width test is applied to the ZOUBUN text; since length counts
                        // characters, leading zeros such as "007" count as 3.
                        if (int.Parse(colPsfSeqZeroSup) < colPsfSeqRange.Length)
                        {
                            throw new LogicException("E0007", new string[]
                            {
                                 messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Range),
                                 "1",
                                 "9".PadLeft(int.Parse(colPsfSeqZeroSup),'9'),
                                 colPsfSeqRange.ToString()
                            });
                        }

                        // START_NO must be strictly less than MAX_VALUE; for example, 5 and 5 fail
                        // with E0051.
                        if (!(int.Parse(colPsfSeqMin) < int.Parse(colPsfSeqStep)))
                        {
                            throw new LogicException("E0051", new string[]
                            {
                                 messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step),
                                 DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue),
                            });
                        }

                        // START_NO plus ZOUBUN must also be less than MAX_VALUE; for example, 1 +
                        // 10 against 11 fails. The range checks cap the sum at 1999999998, which
                        // fits in int.
                        if (!(int.Parse(colPsfSeqMin) + int.Parse(colPsfSeqRange) < int.Parse(colPsfSeqStep)))
                        {
                            throw new LogicException("E0051", new string[]
                            {
                                 messagePrefix + DmsLanguage.GetText(LabelId.LabelId_Saiban_Step),
                                 DmsLanguage.GetText(LabelId.LabelId_Saiban_MinValue) + " + " + DmsLanguage.GetText(LabelId.LabelId_Saiban_Range)
                            });
                        }

                        break;
                }
            }

            // Exactly one sequence block is required among the blocks in use, so zero or two or
            // more throw E0035.
            if (!(countSeq == 1))
            {
                // シーケンス生成は必ず１つ必要
                throw new LogicException("E0035", new string[] { });
            }

            // The method returns true only when every check passes, because each failure throws
            // instead of returning false.
            return true;
        }

        /// <summary>
        /// 値 必須チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkRequired(string val, string[] messageArgs)
        {
            // Null, empty and whitespace-only values all fail with E0001.
            if (string.IsNullOrWhiteSpace(val))
            {
                throw new LogicException("E0001", messageArgs);
            }
        }

        /// <summary>
        /// 値 未選択チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkNoSelect(string val, string[] messageArgs)
        {
            // This is the same test as chkRequired, but code E0002 gives the message for a value
            // that was not chosen.
            if (string.IsNullOrWhiteSpace(val))
            {
                throw new LogicException("E0002", messageArgs);
            }
        }

        /// <summary>
        /// 値 半角チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkHhankaku(string val, string[] messageArgs)
        {
            // The value passes when the byte count from StringUtility.GetByteCount equals its
            // character count, and an empty string passes.
            int byteCount = StringUtility.GetByteCount(val);
            if (!(byteCount == val.Length))
            {
                throw new LogicException("E0065", messageArgs);
            }
        }

        /// <summary>
        /// 値 数値チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkNumber(string val, string[] messageArgs)
        {
            // E0006 gets the field label and the rejected value, so only the first message
            // argument is used.
            if (!NumberUtility.IsIntParse(val))
            {
                throw new LogicException("E0006", new string[]
                {
                     messageArgs[0],
                     val
                });
            }
        }

        /// <summary>
        /// 値 半角英数チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkHhankakuEiSu(string val, string[] messageArgs)
        {
            // The pattern needs at least one character, and only ASCII letters and digits, so an
            // empty string fails with E0023.
            if (!Regex.IsMatch(val, "^[a-zA-Z0-9]+$"))
            {
                throw new LogicException("E0023", messageArgs);
            }
        }

        /// <summary>
        /// 値 数値幅チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkNumberRange(string val, int min, int max, string[] messageArgs)
        {
            // int.Parse throws on non-integer text, so callers run chkNumber before this method.
            int num = int.Parse(val);
            // Both bounds are inclusive, and E0007 receives the label, min, max and the original
            // text.
            if (num < min || num > max)
            {
                throw new LogicException("E0007", new string[]
                {
                    messageArgs[0],
                    min.ToString(),
                    max.ToString(),
                    val
                });
            }
        }

        /// <summary>
        /// 値 禁止文字チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkBanChar(string val, string[] messageArgs)
        {
            // Rejects a value containing any of the characters \ / : * ? " < > |.
            if (System.Text.RegularExpressions.Regex.IsMatch(val, @"[\\/:*?""<>|]"))
            {
                throw new LogicException("E0066", messageArgs);
            }
        }

        /// <summary>
        /// 値 バイト数チェック
        /// </summary>
        /// <param name="val">入力値</param>
        /// <param name="length">最大バイト数</param>
        /// <param name="messageArgs">エラーメッセージの引数</param>
        private void chkByte(string val, int length, string[] messageArgs)
        {
            // A value of exactly length bytes passes. E0004 receives the label, the limit and the
            // actual byte count.
            if (StringUtility.GetByteCount(val) > length)
            {
                throw new LogicException("E0004", new string[]
                {
                    messageArgs[0],
                    length.ToString(),
                    StringUtility.GetByteCount(val).ToString(),
                });
            }
        }
    }
}

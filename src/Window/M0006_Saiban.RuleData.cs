/*
 * Rebuilds the numbering-rule block rows from the screen, and decides whether the screen differs
 * from what is stored. getRequestSaibanRule reads each block's kind combo and key checkbox from
 * Lay_SaibanBlock and takes the per-kind values from the same row of _ruleList, keeping only the
 * columns that kind uses. chkChangeVal handles two cases. For a new rule (_bfSaibanRuleId blank)
 * it asks whether anything has been entered. Otherwise it compares the header fields with the
 * first row of _saibanList, and each block with _saibanRuleList and _saibanChangeList. Both
 * methods find controls by a name prefix plus a 1-based block number, and match _ruleList rows to
 * blocks by position.
 */
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 採番番編集画面クラスです。
    /// </summary>
    public partial class M0006_Saiban : DmsBaseForm
    {
        #region privateメソッド

        #region 取得

        /// <summary>
        /// 採番ルール情報を取得(入力値からのデータを画面一覧のTBM_SAIBAN_RULE.LINE_NO順に並び変える)
        /// </summary>
        private DataTable getRequestSaibanRule()
        {
            // The block-count combo's value must be a numeric string, or int.Parse throws.
            // _ruleList must have at least this many rows, because row i supplies the LINE_NO and
            // the per-kind values.
            int ruleCount = int.Parse(Cmb_UseBlockNum.SelectedValue.ToString());
            // Clone copies only the column layout of _ruleList, including SaibanChangeList, and no
            // rows, so each new row has the same columns as the source.
            DataTable retTable = this._ruleList.Clone();
            for (int i = 0; i < ruleCount; i++)
            {
                // Controls are found by prefix plus a 1-based suffix, so loop index 0 reads the
                // controls ending in "1". A block up to ruleCount with no such control gives null
                // here, and the cast and dereference below then fail.
                Control cmbCtl = this.Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + (i + 1)];
                Control chkCtl = this.Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + (i + 1)];

                // The string form of the kind combo's selected value is stored as SET_TYPE and
                // also chooses the switch case below.
                string code = ((DmsComboBox)cmbCtl).SelectedValue.ToString();
                // The key flag is kept as "1" when checked and "0" otherwise. chkChangeVal
                // compares the stored KEY_SET_JUDGE with the same encoding.
                string keyFlg = ((DmsCheckbox)chkCtl).Checked ? "1" : "0";

                // NewRow gives a detached row with the cloned schema. It only joins retTable at
                // the Rows.Add call after the switch.
                DataRow retDataRow = retTable.NewRow();
                // LINE_NO is copied from _ruleList row i rather than computed from i, so the
                // result keeps whatever line numbers _ruleList holds, in its row order.
                retDataRow[TBM_SAIBAN_RULE.LINE_NO.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.LINE_NO.ToString()];
                retDataRow[TBM_SAIBAN_RULE.SET_TYPE.ToString()] = code;
                // A code outside 0 to 3 matches no case, so the row is added with only LINE_NO and
                // SET_TYPE set.
                switch (code)
                {
                    // Kind "0" keeps only FINALSTATIC from _ruleList. Every other value column is
                    // set to an empty string, so only the column for the chosen kind carries a
                    // value.
                    case "0":
                        retDataRow[TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.FINALSTATIC.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.SERIALNO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.START_NO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOUBUN.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.UME_MOJI.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = keyFlg;
                        // Kinds other than "2" get a new empty DataTable for SaibanChangeList, so
                        // change entries reach the result only through kind "2" rows.
                        retDataRow["SaibanChangeList"] = new DataTable();
                        break;
                    // Kind "1" keeps only SERIALNO and blanks the rest.
                    case "1":
                        retDataRow[TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.SERIALNO.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.SERIALNO.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.START_NO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOUBUN.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.UME_MOJI.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = keyFlg;
                        retDataRow["SaibanChangeList"] = new DataTable();
                        break;
                    // Kind "2" keeps ZOKUSEI_KOMOKU_ID and takes the SaibanChangeList table held
                    // in the same _ruleList row.
                    case "2":
                        retDataRow[TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.SERIALNO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.START_NO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOUBUN.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.UME_MOJI.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = keyFlg;
                        retDataRow["SaibanChangeList"] = this._ruleList.Rows[i]["SaibanChangeList"];
                        break;
                    // Kind "3" keeps the six columns ATTRVALUE, START_NO, MAX_VALUE, ZOUBUN,
                    // UME_MOJI and CYCLE_FLG, and blanks FINALSTATIC, SERIALNO and
                    // ZOKUSEI_KOMOKU_ID.
                    case "3":
                        retDataRow[TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.SERIALNO.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = "";
                        retDataRow[TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.ATTRVALUE.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.START_NO.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.START_NO.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.MAX_VALUE.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.ZOUBUN.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.ZOUBUN.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.UME_MOJI.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.UME_MOJI.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = this._ruleList.Rows[i][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()];
                        retDataRow[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = keyFlg;
                        retDataRow["SaibanChangeList"] = new DataTable();
                        break;
                }

                // Rows are added in loop order, so result row i matches on-screen block i+1.
                retTable.Rows.Add(retDataRow);
            }

            // The result has exactly ruleCount rows. For example, a combo value of "2" yields two
            // rows even when _ruleList holds more.
            return retTable;
        }

        #endregion

        #region 判定

        /// <summary>
        /// DB情報と入力情報に差があるか判定
        /// </summary>
        private bool chkChangeVal()
        {
            //新規
            if (string.IsNullOrWhiteSpace(this._bfSaibanRuleId))
            {
                //採番情報に何か入力が入力されているか判定
                if (!string.IsNullOrWhiteSpace(this.Txt_SaibanRuleName.Text)) return true;
                // For a new rule, any non-blank text in the name or description counts as a
                // change. Whitespace-only text does not.
                if (!string.IsNullOrWhiteSpace(this.Txt_Setumei.Text)) return true;
                // SelectedIndex 0 is treated as the untouched first entry, and -1 (nothing
                // selected) also counts as no input. Only an index of 1 or more reports a change.
                if (this.Cmb_UseZokuseiGroup.SelectedIndex > 0) return true;
                if (this.Cmb_ZokuseiGroup.SelectedIndex > 0) return true;
                if (this.Cmb_ZokuseiKomoku.SelectedIndex > 0) return true;
                if (this.Cmb_UseBlockNum.SelectedIndex > 0) return true;
                // Only the first block's SET_TYPE is checked for a new rule, and _ruleList must have
                // at least one row here.
                if (!string.IsNullOrWhiteSpace(this._ruleList.Rows[0][TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString())) return true;
            }
            else
            {
                // For an existing rule with no loaded _saibanList, the method reports no change
                // and skips every comparison.
                if (this._saibanList == null) return false;
                // Only the first row of _saibanList is used as the stored header.
                DataRow DtSaibanRow = this._saibanList.Rows[0];

                //編集不可能なら以下判定しない
                if ("0" == DtSaibanRow[TBM_SAIBAN.KEY_SET_FLG.ToString()].ToString())
                    return false;

                //採番ルール名称の比較
                if (!this.Txt_SaibanRuleName.Text.Equals(DtSaibanRow[TBM_SAIBAN.RULE_NAME.ToString()].ToString()))
                    return true;
                //採番説明の比較
                if (!this.Txt_Setumei.Text.Equals(DtSaibanRow[TBM_SAIBAN.RULE_SETSUMEI.ToString()].ToString()))
                    return true;
                //使用属性グループの比較
                if (!this.Cmb_UseZokuseiGroup.SelectedValue.ToString().Equals(DtSaibanRow[TBM_SAIBAN.USE_ZOKU_GROUP.ToString()].ToString()))
                    return true;
                //キー属性グループの比較
                if (!this.Cmb_ZokuseiGroup.SelectedValue.ToString().Equals(DtSaibanRow[TBM_SAIBAN.KEY_ZOKU_GROUP.ToString()].ToString()))
                    return true;
                //キー属性項目の比較
                if (!this.Cmb_ZokuseiKomoku.SelectedValue.ToString().Equals(DtSaibanRow[TBM_SAIBAN.KEY_ZOKU_KOMOKU.ToString()].ToString()))
                {
                    // When the key attribute item differs, it counts as a change only if the
                    // stored KEY_ZOKU_KOMOKU is one of the combo's current items. If it is not in
                    // the list, the difference is ignored and the checks go on.
                    DataTable DtComboItem = (DataTable)this.Cmb_ZokuseiKomoku.DataSource;
                    bool IsChaineZokuseiKomoku = false;
                    if (DtComboItem != null && DtComboItem.Rows.Count > 0)
                    {
                        // Single quotes in the stored ID are doubled, because DataTable.Select
                        // reads a quoted literal in which '' stands for one quote.
                        DataRow[] IsExistZokuseiKomoku = DtComboItem.Select(string.Format("{0} = '{1}'", TBM_ZOKUSEI_KOMOKU.ZOKU_KOMOKU_ID.ToString(), DtSaibanRow[TBM_SAIBAN.KEY_ZOKU_KOMOKU.ToString()].ToString().Replace("'", "''")));
                        if (IsExistZokuseiKomoku.Length != 0)
                        {
                            IsChaineZokuseiKomoku = true;
                        }
                    }

                    // An empty or missing combo data source leaves the flag false, so a differing
                    // key item alone never reports a change in that case.
                    if (IsChaineZokuseiKomoku) return true;
                }
                //採番ブロック数を比較
                if (!this.Cmb_UseBlockNum.SelectedValue.ToString().Equals(this._saibanRuleList.Rows.Count.ToString()))
                    return true;

                //変更していないかの判定は上までで行っており、以下はブロック数に差がないものとして判定を行なっている
                int i = 0;
                // Blocks are compared by position: stored row n is compared with _ruleList row n
                // and with checkbox n+1. The block count has already been checked against
                // _saibanRuleList, but _ruleList must still have at least that many rows.
                foreach (DataRow dr in this._saibanRuleList.Rows)
                {
                    //採番ブロックの種類で比較
                    if (!dr[TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString()))
                        return true;
                    //ブロック設定キーの比較
                    Control ctr1 = this.Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + (i + 1)];
                    // This uses the same "1"/"0" encoding that getRequestSaibanRule writes for
                    // KEY_SET_JUDGE.
                    if (!dr[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()].ToString().Equals(((DmsCheckbox)ctr1).Checked ? "1" : "0"))
                        return true;

                    //採番ブロックの種類毎に判定比較
                    switch (this._ruleList.Rows[i][TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString())
                    {
                        //シリアル
                        case "0":
                            //シリアル長を比較
                            if (!dr[TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString()))
                                return true;
                            // For kind "0", only FINALSTATIC decides. Values left in other columns
                            // are not compared.
                            break;
                        //文字列変数
                        case "1":
                            //出力設定を比較
                            if (!dr[TBM_SAIBAN_RULE.SERIALNO.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.SERIALNO.ToString()].ToString()))
                                return true;
                            // For kind "1", only SERIALNO decides.
                            break;
                        //移動カウンタ(番号採番)
                        case "2":
                            //扱い(番号採番)を比較
                            if (!dr[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString()))
                                return true;
                            //固定桁カウンタの変更情報を比較
                            DataRow[] drChange = this._saibanChangeList.Select(TBM_SAIBAN_CHANGE.LINE_NO.ToString() + " = " + (i + 1));
                            // Stored change entries for this block are found by a numeric LINE_NO
                            // filter equal to i+1, and only the first match's nested table is
                            // used.
                            if (drChange.Length != 0)
                            {
                                // Both the stored and the edited change lists are nested
                                // DataTables kept in the SaibanChangeList column.
                                DataTable saibanChangeDt = (DataTable)drChange[0]["SaibanChangeList"];
                                DataTable ruleChangeDt = (DataTable)this._ruleList.Rows[i]["SaibanChangeList"];
                                // Only edited rows with a non-empty AFTER_STR are counted. For
                                // example, three edited rows with one blank AFTER_STR count as 2,
                                // which equals two stored entries, so the check moves on to
                                // matching each entry.
                                if (ruleChangeDt.Select(TBM_SAIBAN_CHANGE.AFTER_STR.ToString() + " <> ''").Length != saibanChangeDt.Rows.Count) return true;
                                // Every stored change entry must have a row in the edited table
                                // with the same PT_CHANGE, FIX_CHANGE_FROM and FIX_CHANGE_TO. A
                                // differing count of entries with a replacement (rows left blank in
                                // the dialog are not stored), or stored entries with no such row,
                                // return true here. If no stored entry exists for this block,
                                // nothing is compared.
                                foreach (DataRow drSaibanChange in saibanChangeDt.Rows)
                                {
                                    // An entry matches only if BEFORE_STR, AFTER_STR and REM are
                                    // all equal, with quotes doubled in each literal.
                                    DataRow[] drRuleChange = ruleChangeDt.Select(TBM_SAIBAN_CHANGE.BEFORE_STR.ToString() + " = '" + drSaibanChange[TBM_SAIBAN_CHANGE.BEFORE_STR.ToString()].ToString().Replace("'", "''") + "' and " +
                                                                              TBM_SAIBAN_CHANGE.AFTER_STR.ToString() + " = '" + drSaibanChange[TBM_SAIBAN_CHANGE.AFTER_STR.ToString()].ToString().Replace("'", "''") + "' and " +
                                                                              TBM_SAIBAN_CHANGE.REM.ToString() + " = '" + drSaibanChange[TBM_SAIBAN_CHANGE.REM.ToString()].ToString().Replace("'", "''") + "'");
                                    // The first stored entry with no matching edited row reports a
                                    // change.
                                    if (drRuleChange.Length == 0) return true;
                                }
                            }
                            // When the counts match and every stored entry is found, this block
                            // counts as unchanged and the loop goes on to the next block.
                            break;
                        //移動カウンタ
                        case "3":
                            //固定桁長を比較
                            if (!dr[TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString()))
                                return true;
                            //開始値を比較
                            if (!dr[TBM_SAIBAN_RULE.START_NO.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.START_NO.ToString()].ToString()))
                                return true;
                            //移動値を比較
                            if (!dr[TBM_SAIBAN_RULE.MAX_VALUE.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.MAX_VALUE.ToString()].ToString()))
                                return true;
                            //属性グループを比較
                            if (!dr[TBM_SAIBAN_RULE.ZOUBUN.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.ZOUBUN.ToString()].ToString()))
                                return true;
                            //属性項目を比較
                            if (!dr[TBM_SAIBAN_RULE.UME_MOJI.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.UME_MOJI.ToString()].ToString()))
                                return true;
                            // For kind "3", a difference in any of the six compared columns,
                            // CYCLE_FLG included, reports a change.
                            if (!dr[TBM_SAIBAN_RULE.CYCLE_FLG.ToString()].ToString().Equals(this._ruleList.Rows[i][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()].ToString()))
                                return true;
                            // A SET_TYPE outside "0" to "3" has no case, so only the kind and the
                            // key flag are compared for that block.
                            break;
                    }

                    // The position counter moves forward only after a block passes every check.
                    // Any earlier return ends the whole comparison.
                    i++;
                }
            }

            // This is reached when a new rule has nothing entered, or when an existing rule
            // matches in every compared field.
            return false;
        }

        #endregion

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit Dispose call (disposing true) and only when they exist.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form's Dispose runs on every call, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}

/*
 * Loads and redraws the numbering-rule screen from held data tables, keeps the per-block controls
 * in step with those tables, and posts start and stop requests for the selected rule. dispAllData
 * forces a fresh load by calling the rule combo's change handler directly with events allowed,
 * while dispData redraws from tables already held. dispKind then refreshes every block row. Block
 * controls are found by name prefix plus block number inside Lay_SaibanBlock. The helpers copy
 * kinds and item values between those controls and _ruleList, _setZokuseiSelectList and
 * _setZokuseiKomokuList, matching rows by attribute group and block number.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 採番ルール選択画面 (採番ルールの表示・開始／終止・ブロックの表示)
    /// </summary>
    public partial class M0006_Saiban : DmsBaseForm
    {
        /// <summary>
        /// 選択中の採番ルールをサーバーから読み込んで表示する (採番ルール変更時の処理 B0102 で読み込む)。
        /// 未選択は新規入力の状態にする。
        /// </summary>
        /// <param name="reload">表示中の採番ルールも読み直すか (false: 採番ルールコンボボックスの変更)</param>
        private Task dispAllData(bool reload = true)
        {
            // The caller's _noEventFlg is saved here and put back after the forced handler call,
            // so the handler runs with the flag false but the caller's setting survives.
            bool noEvent = _noEventFlg;
            // With reload false and an id already remembered, _bfSaibanRuleId and _saibanList are
            // left as they are when the handler runs.
            if (reload || _bfSaibanRuleId == null)
            {
                // 表示中と違う採番ルールとして読み込ませる (保持データとの比較はしない)
                _bfSaibanRuleId = "*";
                _saibanList = null;
            }
            _bfHaitaRuleId = _bfHaitaRuleId ?? "";
            // 画面で保持する採番ルール (B0101_Load の初期化)
            if (_ruleList == null)
            {
                // newSaibanRuleList runs only when _ruleList is null, so a rule table already held
                // is kept across reloads.
                newSaibanRuleList();
            }
            _noEventFlg = false;
            // The handler is called directly with the combo as sender, so loading happens even
            // when the selected value did not change.
            B0102_Cmb_SaibanRule_SelectedValueChanged(Cmb_SaibanRule, EventArgs.Empty);
            _noEventFlg = noEvent;
            // dispKind runs after the handler so the block rows show whatever the handler loaded.
            dispKind();
            // Everything above runs synchronously; the returned task is already complete.
            return Task.CompletedTask;
        }

        /// <summary>
        /// 保持している採番ルール (DB の値) を表示し直す。保持していない場合は入力をクリアする
        /// </summary>
        /// <param name="initFlg">新規入力の状態にするか</param>
        private void dispData(bool initFlg)
        {
            try
            {
                resetErroColor();
                // Held data is drawn only when _saibanList has at least one row and both
                // _saibanRuleList and _saibanChangeList are set; an empty or partly loaded state
                // falls through to clearData.
                if (_saibanList != null && _saibanList.Rows.Count > 0 && _saibanRuleList != null && _saibanChangeList != null)
                {
                    setSaerchData();
                }
                else
                {
                    clearData();
                }
                setEnabledControl(initFlg);
                // dispKind runs after setEnabledControl because it copies each kind combo's
                // Enabled state to that block's key checkbox.
                dispKind();
            }
            catch (Exception ex)
            {
                // Any exception while redrawing is shown to the user instead of reaching the
                // caller.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択中の採番ルールの採番を開始する
        /// </summary>
        /// <returns>開始した場合 true</returns>
        private Task<bool> startSaiban()
        {
            return requestStartStop("Start");
        }

        /// <summary>
        /// 選択中の採番ルールの採番を終止する
        /// </summary>
        /// <returns>終止した場合 true</returns>
        private Task<bool> stopSaiban()
        {
            return requestStartStop("Stop");
        }

        /// <summary>
        /// 採番の開始／終止を送る (ProcType: Start / Stop)
        /// </summary>
        private async Task<bool> requestStartStop(string procType)
        {
            resetErroColor();
            // The request object is disposed on every return path of this block.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                request.ProcId = ProcDefine.SaibanStartProc;
                // The button's current text is sent as ProcName, together with the process type,
                // the selected rule id and _sysdate.
                request.ProcName = Btn_StartStop.Text;
                request.SetParams(nameof(REQ_PARAMS.ProcType), procType);
                request.SetParams(nameof(TBM_SAIBAN.SAIBAN_RULE_ID), Cmb_SaibanRule.SelectedValue);
                request.SetParams(nameof(REQ_PARAMS.Sysdate), _sysdate);

                bool success = await request.DoPostAsync(true);

                // 正常終了
                if (success && string.IsNullOrWhiteSpace(request.ResMessageId))
                {
                    // Only a successful post with no message id counts as done without a dialog.
                    StatusMessage = DmsMessage.GetMessageWithId("I0001", DmsLanguage.GetText(LabelId.B0006_002));
                    return true;
                }
                // A failed post with no message id returns false and shows no message box.
                if (string.IsNullOrWhiteSpace(request.ResMessageId))
                {
                    return false;
                }

                // Some message ids get their arguments rewritten to screen texts before the box is
                // shown. For E0027 the group combo is also highlighted and focused.
                switch (request.ResMessageId)
                {
                    case "E0027":
                        // 項目名を画面のラベルにする
                        if (request.ResMessageArgs.Length > 0)
                        {
                            // The length check avoids an index error when the server sent no
                            // arguments.
                            request.ResMessageArgs[0] = Lbl_UseZokuseiGroup.Text;
                        }
                        Cmb_UseZokuseiGroup.SetErrorColor();
                        Cmb_UseZokuseiGroup.Focus();
                        break;
                    case "E0080":
                        // ルール名と属性グループ名
                        request.ResMessageArgs = new string[] { Txt_SaibanRuleName.Text, Cmb_UseZokuseiGroup.Text };
                        break;
                    default:
                        break;
                }
                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                // After a message, true needs both a successful post and a message id that
                // DmsMessage.IsCanContinu accepts. For example, a successful post that returns an
                // error id the check rejects yields false.
                return success && DmsMessage.IsCanContinu(request.ResMessageId);
            }
        }

        /// <summary>
        /// ブロック番号 blockNum のコントロール ctlName + blockNum (無ければ null)
        /// </summary>
        private Control getControl(string blockNum, string ctlName)
        {
            // A name not found in Controls gives null. For example, block "3" looks up
            // CTL_CMB_KIND_NAME + "3".
            return Lay_SaibanBlock.Controls[ctlName + blockNum];
        }

        /// <summary>
        /// 使用ブロック数に合わせてブロックを表示し、各ブロックの区分に合わせて設定値とキー設定を表示する
        /// </summary>
        private void dispKind()
        {
            setBlockVisible();
            // Blocks 1 to 9 are visited; a block whose kind combo, value label or key checkbox is
            // missing or of another type is skipped.
            for (int blockNo = 1; blockNo < 10; blockNo++)
            {
                DmsComboBox cmbKind = getControl(blockNo.ToString(), CTL_CMB_KIND_NAME) as DmsComboBox;
                DmsLabel lblSetValue = getControl(blockNo.ToString(), CTL_LBL_SET_VAL_NAME) as DmsLabel;
                DmsCheckbox chkKeySet = getControl(blockNo.ToString(), CTL_CHL_KEY_SET_NAME) as DmsCheckbox;
                if (cmbKind == null || lblSetValue == null || chkKeySet == null)
                {
                    continue;
                }
                // A null selection becomes an empty string, which matches no kind and shows an
                // empty value.
                string kind = Convert.ToString(cmbKind.SelectedValue);
                lblSetValue.Text = getKindValueText(blockNo, kind);

                // 区分 "3" はキーにできない
                if (kind.Equals("3"))
                {
                    chkKeySet.Checked = false;
                    chkKeySet.Enabled = false;
                }
                else
                {
                    // For other kinds the checkbox follows the kind combo's enabled state, so a
                    // disabled block also disables its key box.
                    chkKeySet.Enabled = cmbKind.Enabled;
                }
            }
        }

        /// <summary>
        /// ブロックの区分 kind の設定値の表示 (保持している採番ルールの値)
        /// </summary>
        private string getKindValueText(int blockNo, string kind)
        {
            // Block numbers are 1-based row positions in _ruleList. Block 2 reads row index 1, and
            // block 5 with only four rows returns empty.
            if (_ruleList == null || _ruleList.Rows.Count < blockNo)
            {
                return "";
            }
            DataRow rule = _ruleList.Rows[blockNo - 1];
            switch (kind)
            {
                case "0":
                    return columnText(rule, TBM_SAIBAN_RULE.FINALSTATIC.ToString());
                case "1":
                    return columnText(rule, TBM_SAIBAN_RULE.SERIALNO.ToString());
                case "2":
                    // Kind "2" shows the item name found in _setZokuseiKomokuList for the row's
                    // item id; a missing list, column or id gives empty.
                    string komokuId = columnText(rule, TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString());
                    if (_setZokuseiKomokuList == null || string.IsNullOrEmpty(komokuId)
                        || !_setZokuseiKomokuList.Columns.Contains(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString())
                        || !_setZokuseiKomokuList.Columns.Contains(COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()))
                    {
                        return "";
                    }
                    // Single quotes in the id are doubled so the DataTable.Select filter stays
                    // valid.
                    DataRow[] komoku = _setZokuseiKomokuList.Select(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID + " ='" + komokuId.Replace("'", "''") + "'");
                    // Only the first matching item is used; no match shows empty.
                    return komoku.Length > 0 ? komoku[0][COLUMNS.ZOKUSEI_KOMOKU_NAME.ToString()].ToString() : "";
                case "3":
                    string attrValue = columnText(rule, TBM_SAIBAN_RULE.ATTRVALUE.ToString());
                    // The Lbl7700 label text is appended only when a value exists.
                    return string.IsNullOrEmpty(attrValue) ? "" : attrValue + DmsLanguage.GetText(LabelId.Lbl7700);
                default:
                    return "";
            }
        }

        /// <summary>
        /// 行の列の値 (列が無い・値が無い場合は空)
        /// </summary>
        private static string columnText(DataRow row, string column)
        {
            // A missing column gives empty, and a DBNull value also gives empty through ToString.
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        /// <summary>
        /// 表が使用属性グループ・ブロック番号の列を持つか
        /// </summary>
        private static bool hasBlockKey(DataTable table)
        {
            // Callers test this before building Select filters on both columns, because Select
            // throws for an unknown column.
            return table.Columns.Contains(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID) && table.Columns.Contains("BLOCK_NUM");
        }

        /// <summary>
        /// 前に選択していたブロックの区分を、使用属性グループ useZokuseiGroup の設定 (KBN_SETUBI) に格納する
        /// </summary>
        private void saveCtlData(string useZokuseiGroup)
        {
            // The kind is read from the block the combo showed before, not the one now selected.
            string beforeBlockNum = Convert.ToString(Cmb_UseBlockNum.getText_Old());
            DmsComboBox cmbKind = getControl(beforeBlockNum, CTL_CMB_KIND_NAME) as DmsComboBox;
            if (_setZokuseiSelectList != null && cmbKind != null && !string.IsNullOrEmpty(useZokuseiGroup)
                && _setZokuseiSelectList.Columns.Contains("KBN_SETUBI") && hasBlockKey(_setZokuseiSelectList))
            {
                // Every row of that group and block gets the same KBN_SETUBI; when no row matches,
                // nothing changes.
                DataRow[] rows = _setZokuseiSelectList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + useZokuseiGroup.Replace("'", "''") + "'" + " and " + "BLOCK_NUM" + "='" + beforeBlockNum + "'");
                foreach (DataRow row in rows)
                {
                    row["KBN_SETUBI"] = Convert.ToString(cmbKind.SelectedValue);
                }
            }
            // 今のブロックを次の変更の基準にする
            Cmb_UseBlockNum.setOldDataIndex();
        }

        /// <summary>
        /// 選択中のブロックの区分が変わっていれば、保持している採番ルールの区分を新しい区分にする
        /// (設定値は区分ごとの列に残り、dispKind で新しい区分の値を表示する)
        /// </summary>
        private void beforeCtlSet()
        {
            string blockNum = Convert.ToString(Cmb_UseBlockNum.SelectedValue);
            DmsComboBox cmbKind = getControl(blockNum, CTL_CMB_KIND_NAME) as DmsComboBox;
            int blockNo;
            // Returns without change for a non-numeric or out-of-range block, for example block
            // "0", or block 6 with five rule rows.
            if (cmbKind == null || _ruleList == null || !int.TryParse(blockNum, out blockNo)
                || blockNo < 1 || _ruleList.Rows.Count < blockNo || !_ruleList.Columns.Contains(TBM_SAIBAN_RULE.SET_TYPE.ToString()))
            {
                return;
            }
            string kind = Convert.ToString(cmbKind.SelectedValue);
            DataRow rule = _ruleList.Rows[blockNo - 1];
            // SET_TYPE is written only when it differs from the combo's kind.
            if (!kind.Equals(rule[TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString()))
            {
                rule[TBM_SAIBAN_RULE.SET_TYPE.ToString()] = kind;
            }
        }

        /// <summary>
        /// 出力属性項目の行 (定数・データタイプ・採番固定値) を、選択中の使用属性グループ・ブロックの設定に写す
        /// </summary>
        private void setRow(DataRow outRow)
        {
            if (_setZokuseiSelectList == null || !hasBlockKey(_setZokuseiSelectList) || Cmb_UseZokuseiGroup.SelectedValue == null || Cmb_UseBlockNum.SelectedValue == null)
            {
                return;
            }
            // The targets are the rows of the selected group and block; quotes in the group id are
            // doubled for the filter.
            DataRow[] targetRows = _setZokuseiSelectList.Select(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + "='" + Cmb_UseZokuseiGroup.SelectedValue.ToString().Replace("'", "''") + "'" + " and " + "BLOCK_NUM" + "='" + Cmb_UseBlockNum.SelectedValue.ToString() + "'");
            foreach (DataRow target in targetRows)
            {
                foreach (DataColumn column in outRow.Table.Columns)
                {
                    // キー (属性グループ・ブロック番号) は写さない
                    if (column.ColumnName == TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID || column.ColumnName == TBM_ZOKUSEI_GROUP.BLOCK_NUM)
                    {
                        continue;
                    }
                    // Columns that outRow has but the target table lacks are skipped; columns only
                    // the target has keep their values.
                    if (target.Table.Columns.Contains(column.ColumnName))
                    {
                        target[column.ColumnName] = outRow[column];
                    }
                }
            }
        }

        /// <summary>
        /// 選択中の属性グループの出力属性項目を属性項目コンボボックスに設定する。
        /// ブロック毎属性以外は前に選択していた属性項目を選択し直す。
        /// </summary>
        /// <param name="isBlockZokuseiList">ブロック毎属性の一覧か</param>
        private void setZokuseiKomokuCombo(bool isBlockZokuseiList = false)
        {
            object beforeKomoku = Cmb_ZokuseiKomoku.SelectedValue;
            // The group handler is called directly, so the item list refreshes even without a
            // group selection change.
            B0126_Cmb_ZokuseiGroup_SelectedValueChanged(Cmb_ZokuseiGroup, EventArgs.Empty);
            if (!isBlockZokuseiList && beforeKomoku != null && Cmb_ZokuseiKomoku.DataSource != null)
            {
                // The earlier item is restored only when one was selected and the combo has a data
                // source.
                Cmb_ZokuseiKomoku.SelectedValue = beforeKomoku;
            }
        }

        /// <summary>
        /// ブロック毎属性の設定 (KBN_SETUBI) を応答のブロック設定 (DM_SETUBI_ZOKUSEI_KOMOKU) で更新する。
        /// 列 keyColumn の値が同じ行の、ブロック番号番目の設定を使う。
        /// </summary>
        /// <param name="resDataSet">応答</param>
        /// <param name="keyColumn">突き合わせる列</param>
        private void changeZokuzeiData(DataSet resDataSet, string keyColumn)
        {
            // Returns without change if the response lacks the table, if either table lacks the
            // key or KBN_SETUBI column, or if the held list lacks BLOCK_NUM.
            DataTable setubi = resDataSet.Tables[DM_SETUBI_ZOKUSEI_KOMOKU.TableName];
            if (setubi == null || _setZokuseiKomokuList == null
                || !setubi.Columns.Contains(keyColumn) || !_setZokuseiKomokuList.Columns.Contains(keyColumn)
                || !setubi.Columns.Contains("KBN_SETUBI") || !_setZokuseiKomokuList.Columns.Contains("KBN_SETUBI")
                || !_setZokuseiKomokuList.Columns.Contains(TBM_ZOKUSEI_GROUP.BLOCK_NUM))
            {
                return;
            }
            foreach (DataRow row in _setZokuseiKomokuList.Rows)
            {
                int blockNo;
                // Rows whose block number is missing, non-numeric or below 1 are skipped.
                if (!int.TryParse(Convert.ToString(row[TBM_ZOKUSEI_GROUP.BLOCK_NUM]), out blockNo) || blockNo < 1)
                {
                    continue;
                }
                // Response rows with the same key keep their table order, and the block number
                // picks one by position. Block 2 with three matches takes the second match's
                // KBN_SETUBI; with only one match the row stays unchanged.
                DataRow[] sameKey = setubi.Rows.Cast<DataRow>()
                    .Where(r => Convert.ToString(r[keyColumn]) == Convert.ToString(row[keyColumn]))
                    .ToArray();
                if (sameKey.Length >= blockNo)
                {
                    row["KBN_SETUBI"] = sameKey[blockNo - 1]["KBN_SETUBI"];
                }
            }
        }
    }
}

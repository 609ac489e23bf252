/*
 * Sets which controls of the numbering-rule screen can be edited, and fills those controls from a
 * loaded rule. setEnabledControl picks one of three layouts. It goes fully read-only when access
 * checks fail, uses a new-entry layout when initFlg is true, and otherwise chooses an edit or
 * locked layout from the status label. setSaerchData copies the first row of _saibanList into the
 * header controls and copies _saibanRuleList into up to nine block rows. It rebuilds _ruleList
 * through newSaibanRuleList first. The non-init branch of setEnabledControl reads
 * Lbl_StartStop.LabelTypeId, which setSaerchData sets, so the data should be loaded before that
 * branch runs.
 */
using System.Data;
using System.Linq;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DrawingManagementCommon.FormControl;


namespace DrawingManagement.Window
{
	public partial class M0006_Saiban : DmsBaseForm
	{
        // M0006 採番パターンマスタ管理

        // 各項目のセット
        private void setEnabledControl(bool initFlg = false)
        {
            // _noChildEditFlg is reset to false here and set to true only by setDispReadOnly, so
            // after this method it tells whether the screen ended up fully read-only.
            _noChildEditFlg = false;
            Txt_Setumei.WordWrap = true;

            // Without write access, setDispReadOnly locks everything and the method returns before
            // either branch, so nothing below can re-enable a control.
            if (!isAccessWritable())
            {
                //「採番ルールマスタ管理」メニューへのアクセスがリードオンリーの場合は、全てリードオンリーモードで表示を行う
                setDispReadOnly();
                return;
            }

            // The three number boxes are read-only in every writable layout, and setDispReadOnly
            // makes them read-only as well, so users never type into them.
            Txt_FirstNo.ReadOnly = true;
            Txt_SecondNo.ReadOnly = true;
            Txt_ThirdNo.ReadOnly = true;

            // The new-entry layout opens every input, enables Insert and disables Update and
            // Delete. It also hides the start/stop toggle and its label.
            if (true == initFlg)
            {
                // 採番ルール名称
                Txt_SaibanRuleName.Enabled = true;
                // 説明
                Txt_Setumei.Enabled = true;

                Txt_SaibanRuleName.ReadOnly = false;
                Txt_Setumei.ReadOnly = false;
                // 使用可否
                Btn_StartStop.Visible = false;
                Lbl_StartStop.Visible = false;
                // The hidden label is still given the in-use id, so a later call with initFlg
                // false finds Lbl7936 and takes the editable branch.
                Lbl_StartStop.LabelTypeId = LabelId.Lbl7936;    //使用中
                // キャンセルボタン
                Btn_Cancel.Enabled = true;
                // 利用属性グループ
                Cmb_UseZokuseiGroup.Enabled = true;
                // 属性グループ
                Cmb_ZokuseiGroup.Enabled = true;
                // 属性項目
                Cmb_ZokuseiKomoku.Enabled = true;

                Cmb_UseBlockNum.Enabled = true;
                // ブロック入力
                for (int i = 1; i < 10; i++)
                {
                    // The as cast gives null when no control has that name or the type differs.
                    // cmb_Kind and chk_KeySet are used without a null check, so every index from 1
                    // to 9 needs both controls. The left and right buttons are null-checked, so a
                    // missing one is simply skipped.
                    var cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i] as DmsComboBox;
                    var chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i] as DmsCheckbox;
                    var btn_Left = Lay_SaibanBlock.Controls[CTL_BTN_LEFT_NAME + i] as DmsButton;
                    var btn_Right = Lay_SaibanBlock.Controls[CTL_BTN_RIGHT_NAME + i] as DmsButton;
                    cmb_Kind.Enabled = true;
                    chk_KeySet.Enabled = true;
                    if (btn_Left != null)
                    {
                        btn_Left.Enabled = true;
                    }
                    if (btn_Right != null)
                    {
                        btn_Right.Enabled = true;
                    }
                }

                // 置換設定
                Btn_SaibanEx.Enabled = true;
                // 登録
                Btn_Update.Enabled = false;
                // 新規登録
                Btn_Insert.Enabled = true;
                // 削除ボタン
                Btn_Delete.Enabled = false;
            }
            else
            {
                // 使用可否
                Btn_StartStop.Visible = true;
                // The toggle and label are made visible before the next check, so even when the
                // screen then turns read-only they stay shown, only disabled.
                Lbl_StartStop.Visible = true;
                Lbl_StartStop.Enabled = true;
                // When isHaitaEditable returns false, the screen is locked in the same way as when
                // write access is missing.
                if (!isHaitaEditable())
                {
                    //「採番ルールマスタ管理」メニューへの廃番編集モードがリードオンリーの場合は、全てリードオンリーモードで表示を行う
                    setDispReadOnly();
                    return;
                }

                // This label id acts as the rule's status. setSaerchData sets Lbl7936 when
                // AVAILABLE_JUDGE is "1" and Lbl5188 otherwise. An in-use rule gets the editable
                // layout with Update on and Insert off; any other id locks the inputs.
                if (Lbl_StartStop.LabelTypeId == LabelId.Lbl7936) //使用中
                {

                    // 採番ルール名称
                    Txt_SaibanRuleName.Enabled = true;
                    // 説明
                    Txt_Setumei.Enabled = true;

                    Txt_SaibanRuleName.ReadOnly = false;
                    Txt_Setumei.ReadOnly = false;

                    // キャンセルボタン
                    Btn_Cancel.Enabled = true;
                    // 利用属性グループ
                    Cmb_UseZokuseiGroup.Enabled = true;
                    // 属性グループ
                    Cmb_ZokuseiGroup.Enabled = true;
                    // 属性項目
                    Cmb_ZokuseiKomoku.Enabled = true;

                    Cmb_UseBlockNum.Enabled = true;
                    // ブロック入力
                    for (int i = 1; i < 10; i++)
                    {
                        var cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i] as DmsComboBox;
                        var chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i] as DmsCheckbox;
                        var btn_Left = Lay_SaibanBlock.Controls[CTL_BTN_LEFT_NAME + i] as DmsButton;
                        var btn_Right = Lay_SaibanBlock.Controls[CTL_BTN_RIGHT_NAME + i] as DmsButton;
                        cmb_Kind.Enabled = true;
                        // A block of kind "3" cannot be a key, so its checkbox is disabled, but
                        // its checked state is left unchanged. Convert.ToString turns a null
                        // selection into an empty string, which enables the checkbox.
                        if (System.Convert.ToString(cmb_Kind.SelectedValue).Equals("3"))
                        {
                            //属性項目値の場合
                            //クロスチェック等ができないため、キーチェック不可
                            chk_KeySet.Enabled = false;
                        }
                        else
                        {
                            chk_KeySet.Enabled = true;
                        }
                        if (btn_Left != null)
                        {
                            btn_Left.Enabled = true;
                        }
                        if (btn_Right != null)
                        {
                            btn_Right.Enabled = true;
                        }
                    }

                    // 置換設定
                    Btn_SaibanEx.Enabled = true;
                    // 登録
                    Btn_Update.Enabled = true;
                    // 新規登録
                    Btn_Insert.Enabled = false;
                    // 削除ボタン
                    if (isAccessDeletable())
                    {
                        // Delete follows a separate permission, so a user with write access but no
                        // delete access can update the rule but not remove it.
                        Btn_Delete.Enabled = true;
                    }
                    else
                    {
                        Btn_Delete.Enabled = false;
                    }
                }
                else
                {
                    // 採番ルール名称
                    Txt_SaibanRuleName.ReadOnly = true;

                    // 説明
                    Txt_Setumei.ReadOnly = true;

                    // キャンセルボタン
                    Btn_Cancel.Enabled = false;
                    // 利用属性グループ
                    Cmb_UseZokuseiGroup.Enabled = false;
                    // 属性グループ
                    Cmb_ZokuseiGroup.Enabled = false;
                    // 属性項目
                    Cmb_ZokuseiKomoku.Enabled = false;

                    // In this locked layout, the name and description above are only made
                    // read-only, while the combo boxes, block controls and action buttons are
                    // disabled outright.
                    Cmb_UseBlockNum.Enabled = false;
                    // ブロック入力
                    for (int i = 1; i < 10; i++)
                    {
                        var cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i] as DmsComboBox;
                        var chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i] as DmsCheckbox;
                        var btn_Left = Lay_SaibanBlock.Controls[CTL_BTN_LEFT_NAME + i] as DmsButton;
                        var btn_Right = Lay_SaibanBlock.Controls[CTL_BTN_RIGHT_NAME + i] as DmsButton;
                        cmb_Kind.Enabled = false;
                        chk_KeySet.Enabled = false;
                        if (btn_Left != null)
                        {
                            btn_Left.Enabled = false;
                        }
                        if (btn_Right != null)
                        {
                            btn_Right.Enabled = false;
                        }
                    }

                    // 置換設定
                    Btn_SaibanEx.Enabled = false;
                    // 登録
                    Btn_Update.Enabled = false;
                    // 新規登録
                    Btn_Insert.Enabled = false;
                    // 削除ボタン
                    Btn_Delete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Locks every input and action button and marks the screen with _noChildEditFlg. Both
        /// setEnabledControl's access check and its isHaitaEditable check call this method and then
        /// return.
        /// </summary>
        private void setDispReadOnly()
        {
            _noChildEditFlg = true;

            // 採番ルール名称
            Txt_SaibanRuleName.ReadOnly = true;

            // 説明
            Txt_Setumei.ReadOnly = true;

            // 使用可否
            Btn_StartStop.Enabled = false;
            Lbl_StartStop.Enabled = false;
            // キャンセルボタン
            Btn_Cancel.Enabled = false;
            // 利用属性グループ
            Cmb_UseZokuseiGroup.Enabled = false;
            // 属性グループ
            Cmb_ZokuseiGroup.Enabled = false;
            // 属性項目
            Cmb_ZokuseiKomoku.Enabled = false;

            Cmb_UseBlockNum.Enabled = false;
            // ブロック入力
            for (int i = 1; i < 10; i++)
            {
                var cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i] as DmsComboBox;
                // The block button is used without a null check, so each index 1 to 9 must have
                // one.
                var btn_Block = Lay_SaibanBlock.Controls[CTL_BTN_BLOCK_NAME + i] as DmsButton;
                var chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i] as DmsCheckbox;
                var btn_Left = Lay_SaibanBlock.Controls[CTL_BTN_LEFT_NAME + i] as DmsButton;
                var btn_Right = Lay_SaibanBlock.Controls[CTL_BTN_RIGHT_NAME + i] as DmsButton;
                cmb_Kind.Enabled = false;
                chk_KeySet.Enabled = false;
                if (btn_Left != null)
                {
                    btn_Left.Enabled = false;
                }
                if (btn_Right != null)
                {
                    btn_Right.Enabled = false;
                }
                // The block button is the only block control this method can enable. The condition
                // does not depend on i, so all nine buttons share one state: enabled when the
                // use-attribute-group selection is non-blank, disabled when it is blank or
                // whitespace.
                if (string.IsNullOrWhiteSpace(Cmb_UseZokuseiGroup.SelectedValue.ToString()))
                {
                    btn_Block.Enabled = false;
                }
                else
                {
                    btn_Block.Enabled = true;
                }
            }

            Txt_FirstNo.ReadOnly = true;
            Txt_SecondNo.ReadOnly = true;
            Txt_ThirdNo.ReadOnly = true;

            // 置換設定
            Btn_SaibanEx.Enabled = false;
            // 登録
            Btn_Update.Enabled = false;
            // 新規登録
            Btn_Insert.Enabled = false;
            // 削除ボタン
            Btn_Delete.Enabled = false;
        }

        /// <summary>
        /// Replaces _ruleList with a fresh table of nine rows, one per block, and creates a new
        /// empty _changeList. Every column is text except SaibanChangeList, which holds a nested
        /// DataTable of replacement pairs.
        /// </summary>
        private void newSaibanRuleList()
        {
            _ruleList = new DataTable();
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.LINE_NO.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.SET_TYPE.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.FINALSTATIC.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.SERIALNO.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.ATTRVALUE.ToString(), typeof(string));
            // 連番の開始値・最大値・増分・埋め文字・循環
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.START_NO.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.MAX_VALUE.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.ZOUBUN.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.UME_MOJI.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.CYCLE_FLG.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.ATTRARRIMG.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.EXCHANGE_JUDGE.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.INSERT_USER_ACCOUNT.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.INSERT_DATETIME.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.SYSTEM_UPDATE_DATETIME.ToString(), typeof(string));
            _ruleList.Columns.Add(TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString(), typeof(string));
            _ruleList.Columns.Add("SaibanChangeList", typeof(DataTable));

            _changeList = new DataTable();
            _changeList.Columns.Add(TBM_SAIBAN_CHANGE.BEFORE_STR.ToString(), typeof(string));
            _changeList.Columns.Add(TBM_SAIBAN_CHANGE.AFTER_STR.ToString(), typeof(string));
            _changeList.Columns.Add(TBM_SAIBAN_CHANGE.REM.ToString(), typeof(string));

            // LINE_NO runs from 1 to 9 and matches the control name suffixes. Each row gets the
            // same _changeList object as its change list until setSaerchData puts a copied table
            // into that row.
            for (int i = 0; i < 9; i++)
            {
                DataRow rowSave = _ruleList.NewRow();
                rowSave[TBM_SAIBAN_RULE.LINE_NO.ToString()] = i + 1;
                rowSave["SaibanChangeList"] = _changeList;
                _ruleList.Rows.Add(rowSave);
            }
        }

        /// <summary>
        /// Fills the group combo with the rows of _zokuseiGroupList whose MASTER_KEY is '1', plus
        /// the row whose id equals zokuseiGroupId, sorted by MASTER_KEY in descending order. The id
        /// is placed inside the filter text as a quoted literal. If no row matches, CopyToDataTable
        /// throws on the empty result.
        /// </summary>
        private void setCmbZokuseiGroup(string zokuseiGroupId)
        {
            DataTable dt = _zokuseiGroupList.Select(TBM_ZOKUSEI_GROUP.MASTER_KEY + "='1' or " + TBM_ZOKUSEI_GROUP.ZOKUSEIGROUP_ID + "= '" + zokuseiGroupId + "'", TBM_ZOKUSEI_GROUP.MASTER_KEY + " DESC").CopyToDataTable();
            Cmb_ZokuseiGroup.setDataTable(dt, COLUMNS.ZOKUSEI_GROUP_NAME.ToString(), TBM_ZOKUSEI_GROUP.ZOKUSEIGROUP_ID.ToString());
        }

        // データ取得
        private void setSaerchData()
        {
            // Only the first row is read, and an empty _saibanList throws here. The name,
            // description, status and group ids all come from this row.
            DataRow dataRow = _saibanList.Rows[0];

            // 採番ルール名称
            Txt_SaibanRuleName.Text = dataRow[TBM_SAIBAN.RULE_NAME.ToString()].ToString();
            // 説明
            Txt_Setumei.Text = dataRow[TBM_SAIBAN.RULE_HELP.ToString()].ToString();
            // 使用可否
            if (dataRow[TBM_SAIBAN.AVAILABLE_JUDGE.ToString()].ToString().Equals("1"))
            {
                // When AVAILABLE_JUDGE is "1", the button offers the opposite action and the label
                // shows in use. Any other value, including an empty one, is shown as not in use.
                Btn_StartStop.LabelTypeId = LabelId.Lbl219; // 未使用にする
                Lbl_StartStop.LabelTypeId = LabelId.Lbl7936;  // 使用中
            }
            else
            {
                Btn_StartStop.LabelTypeId = LabelId.Lbl220; // 使用中にする
                Lbl_StartStop.LabelTypeId = LabelId.Lbl5188; // 未使用
            }

            // 利用属性グループ
            Cmb_UseZokuseiGroup.SelectedValue = dataRow[TBM_SAIBAN.ZOKUSEIGROUP_ID.ToString()].ToString();

            // _bfUseZokuseiGroup keeps the loaded use-group id, which is the value the screen was
            // loaded with.
            _bfUseZokuseiGroup = dataRow[TBM_SAIBAN.ZOKUSEIGROUP_ID.ToString()].ToString();
            // 属性グループ
            setCmbZokuseiGroup(dataRow[TBM_SAIBAN.ZOKUSEIGROUP_ID.ToString()].ToString());
            // The list is built from the master groups plus the use group, and D_ZOKUSEIGROUP_ID
            // is then selected. The handler called next fills the attribute-item combo, so the
            // item's SelectedValue is set only after that call.
            Cmb_ZokuseiGroup.SelectedValue = dataRow[TBM_SAIBAN.D_ZOKUSEIGROUP_ID.ToString()].ToString();
            // 属性グループの属性項目をコンボボックスに設定
            B0126_Cmb_ZokuseiGroup_SelectedValueChanged(Cmb_ZokuseiGroup, System.EventArgs.Empty);
            
            // 属性項目
            Cmb_ZokuseiKomoku.SelectedValue = dataRow[TBM_SAIBAN.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

            // _ruleList is rebuilt with nine blank rows before copying, so blocks past the loaded
            // count keep no values from an earlier rule.
            newSaibanRuleList();

            // Index is the zero-based row in _ruleList and Count is the one-based control suffix.
            // After the loop Count equals the number of rule rows, for example 3 for three rows,
            // or 0 when there are none.
            int Index = 0;
            int Count = 0;
            // Rule rows are taken in table order, so the first row fills block 1. A tenth row
            // would index past the nine rows of _ruleList.
            foreach (DataRow item in _saibanRuleList.Rows)
            {
                Count = Index + 1;

                DmsComboBox cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + Count] as DmsComboBox;
                DmsLabel lbl_SetValue = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + Count] as DmsLabel;
                DmsCheckbox chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + Count] as DmsCheckbox;

                string kind = item[TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString();
                cmb_Kind.SelectedValue = kind;
                chk_KeySet.Checked = item[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()].ToString().Equals("1") ? true : false;

                // The label shows a different column for each kind: "0" shows FINALSTATIC, "1"
                // shows SERIALNO, "2" shows the item name looked up by id, "3" shows ATTRVALUE
                // followed by the Lbl7700 text, and any other kind clears the label.
                switch (kind)
                {
                    case "0":
                        lbl_SetValue.Text = item[TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString();
                        break;
                    case "1":
                        lbl_SetValue.Text = item[TBM_SAIBAN_RULE.SERIALNO.ToString()].ToString();
                        break;
                    case "2":
                        DataRow[] r1 = _setZokuseiKomokuList.Select(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID + " ='" + item[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString() + "'");
                        // When no item matches the id, the label is not assigned and keeps
                        // whatever text it already had.
                        if (r1.Length > 0)
                        {
                            lbl_SetValue.Text = r1[0]["ZOKUSEI_KOMOKU_NAME"].ToString();
                        }
                        break;
                    case "3":
                        lbl_SetValue.Text = item[TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString() + DmsLanguage.GetText(LabelId.Lbl7700);
                        break;
                    default:
                        lbl_SetValue.Text = "";
                        break;
                }

                _ruleList.Rows[Index][TBM_SAIBAN_RULE.LINE_NO.ToString()] = Count;
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.SET_TYPE.ToString()] = item[TBM_SAIBAN_RULE.SET_TYPE.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = item[TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = item[TBM_SAIBAN_RULE.FINALSTATIC.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.SERIALNO.ToString()] = item[TBM_SAIBAN_RULE.SERIALNO.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = item[TBM_SAIBAN_RULE.ATTRVALUE.ToString()];
                foreach (string column in new string[] { TBM_SAIBAN_RULE.START_NO, TBM_SAIBAN_RULE.MAX_VALUE, TBM_SAIBAN_RULE.ZOUBUN, TBM_SAIBAN_RULE.UME_MOJI, TBM_SAIBAN_RULE.CYCLE_FLG })
                {
                    _ruleList.Rows[Index][column] = item[column];
                }
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.ATTRARRIMG.ToString()] = item[TBM_SAIBAN_RULE.ATTRARRIMG.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.EXCHANGE_JUDGE.ToString()] = item[TBM_SAIBAN_RULE.EXCHANGE_JUDGE.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.INSERT_USER_ACCOUNT.ToString()] = item[TBM_SAIBAN_RULE.INSERT_USER_ACCOUNT.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.INSERT_DATETIME.ToString()] = item[TBM_SAIBAN_RULE.INSERT_DATETIME.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()] = item[TBM_SAIBAN_RULE.KEY_SET_JUDGE.ToString()];
                _ruleList.Rows[Index][TBM_SAIBAN_RULE.SYSTEM_UPDATE_DATETIME.ToString()] = item[TBM_SAIBAN_RULE.SYSTEM_UPDATE_DATETIME.ToString()];
                // When there are no change lists at all, each row keeps the shared empty
                // _changeList. Otherwise the row whose LINE_NO equals Count gets a Copy of its
                // nested table, so edits here leave _saibanChangeList unchanged. A line with no
                // entry falls back to the shared empty table.
                if (_saibanChangeList.Rows.Count == 0)
                {
                    _ruleList.Rows[Index]["SaibanChangeList"] = _changeList;
                }
                else
                {
                    DataRow[] r = _saibanChangeList.Select(TBM_SAIBAN_CHANGE.LINE_NO.ToString() + " = " + Count);
                    if (r.Length > 0)
                    {
                        DataTable d = (DataTable)r[0]["SaibanChangeList"];
                        _ruleList.Rows[Index]["SaibanChangeList"] = d.Copy();
                    }
                    else
                    {
                        _ruleList.Rows[Index]["SaibanChangeList"] = _changeList;
                    }
                }

                Index++;
            }

            Txt_FirstNo.Text = string.Empty;
            Txt_SecondNo.Text = string.Empty;
            Txt_ThirdNo.Text = string.Empty;
            // The block count shows the number of loaded rows, or 1 when there are none. For
            // example, three rows select "3" and zero rows select "1".
            Cmb_UseBlockNum.SelectedValue = (Count == 0 ? 1 : Count).ToString();

            // Blocks after the last loaded one are cleared. With Count 3, i runs from 4 to 9. With
            // Count 0, i starts at 1, so block 1 is cleared as well even though the count shows 1.
            Index = Count + 1;
            for (int i = Index; i < 10; i++)
            {
                DmsComboBox cmb_Kind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i] as DmsComboBox;
                DmsLabel lbl_SetValue = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + i] as DmsLabel;
                DmsCheckbox chk_KeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i] as DmsCheckbox;

                // Setting SelectedIndex to -1 removes the kind selection. The _ruleList rows for
                // these blocks stay as newSaibanRuleList left them.
                cmb_Kind.SelectedIndex = -1;
                lbl_SetValue.Text = "";
                chk_KeySet.Checked = false;
            }
        }
    }
}

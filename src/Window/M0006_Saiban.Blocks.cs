/*
 * Manages up to nine numbering-rule blocks on the form: which blocks are shown, what each block's
 * value label shows for its kind, editing a block through a modal dialog chosen by kind, and
 * moving a block one place left or right. Each block handler takes its block number from the last
 * character of the sender's control name. It then finds that block's sibling controls in
 * Lay_SaibanBlock by name prefix plus that number. Block n reads and writes row n-1 of _ruleList,
 * which holds every setting the dialogs edit. Exceptions are caught in each handler and reported
 * through DmsSendException with the current user id and form name, so they do not propagate to the
 * caller.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using System;
using System.Data;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    public partial class M0006_Saiban : DmsBaseForm
    {
        /// <summary>
        /// 使用ブロック数に合わせて各ブロックの表示を切り替えます。
        /// </summary>
        private async void setBlockVisible()
        {
            try
            {
                resetErroColor();
                // The selected value is parsed as the number of blocks to show. A missing or
                // non-numeric value throws here, before the loop, so no visibility changes and the
                // catch reports it.
                int useBlockNum = int.Parse(Cmb_UseBlockNum.SelectedValue.ToString());
                // Slots 1 to 9 are visited. With useBlockNum 3, slots 1 to 3 are shown and slots 4
                // to 9 are hidden.
                for (int i = 1; i < 10; i++)
                {
                    // The name indexer of a control collection returns null for an unknown name.
                    // The kind, block, label and checkbox controls are cast without a null check,
                    // so every slot from 1 to 9 needs all four.
                    Control cmbKind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i];
                    Control btnBlock = Lay_SaibanBlock.Controls[CTL_BTN_BLOCK_NAME + i];
                    Control lblSetVal = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + i];
                    Control chkKeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + i];
                    Control btnLeft = Lay_SaibanBlock.Controls[CTL_BTN_LEFT_NAME + i];
                    Control btnRight = Lay_SaibanBlock.Controls[CTL_BTN_RIGHT_NAME + i];

                    if (useBlockNum >= i)
                    {
                        ((DmsComboBox)cmbKind).Visible = true;
                        ((DmsButton)btnBlock).Visible = true;
                        ((DmsLabel)lblSetVal).Visible = true;
                        ((DmsCheckbox)chkKeySet).Visible = true;
                        // The left and right buttons are null-checked because a slot may have
                        // either button absent.
                        if (btnLeft != null) ((DmsButton)btnLeft).Visible = true;
                        if (btnRight != null)
                        {
                            // The last shown block gets no right button, since no visible block
                            // follows it. For example, with 3 blocks, slots 1 and 2 show a right
                            // button and slot 3 does not.
                            if (useBlockNum > i)
                            {
                                ((DmsButton)btnRight).Visible = true;
                            }
                            else
                            {
                                ((DmsButton)btnRight).Visible = false;
                            }
                        }
                    }
                    else
                    {
                        ((DmsComboBox)cmbKind).Visible = false;
                        ((DmsButton)btnBlock).Visible = false;
                        ((DmsLabel)lblSetVal).Visible = false;
                        ((DmsCheckbox)chkKeySet).Visible = false;
                        if (btnLeft != null) ((DmsButton)btnLeft).Visible = false;
                        if (btnRight != null) ((DmsButton)btnRight).Visible = false;
                    }

                    cmbKind = null;
                    btnBlock = null;
                    lblSetVal = null;
                    chkKeySet = null;
                    btnLeft = null;
                    btnRight = null;
                }
            }
            catch (Exception ex)
            {
                // Any failure while toggling is reported here, and the controls keep whatever
                // visibility they had reached.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 種別コンボボックスの選択変更時、設定値表示とキー設定チェックの状態を切り替えます。
        /// </summary>
        private async void Cmb_Kind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While _noEventFlg is set, the handler returns at once, so changes made to the
                // combo box in code do not touch _ruleList.
                if (_noEventFlg)
                {
                    return;
                }

                string ctlName = ((DmsComboBox)sender).Name;
                // Only the final character is read. A name ending in "4" gives block 4, which is
                // _ruleList row 3.
                int blockNo = int.Parse(ctlName.Substring(ctlName.Length - 1, 1));
                Control cmbKind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + blockNo];
                Control lblSetVal = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + blockNo];
                Control chkKeySet = Lay_SaibanBlock.Controls[CTL_CHL_KEY_SET_NAME + blockNo];
                // Convert.ToString turns a null SelectedValue into an empty string, which matches
                // none of the kind cases below.
                string kind = Convert.ToString(((DmsComboBox)cmbKind).SelectedValue);

                // Selecting the kind the row already holds leaves the label and checkbox
                // untouched.
                if (_ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.SET_TYPE.ToString()].ToString().Equals(kind))
                {
                    return;
                }
                // The new kind is stored in the row before the label is refreshed, so the row
                // follows the combo box even when the switch below matches no case.
                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.SET_TYPE.ToString()] = kind;

                string keta = null;
                switch (kind)
                {
                    // Each case shows the value already stored in the row for that kind. Switching
                    // kinds does not clear the other kinds' fields, so switching back restores
                    // what was entered earlier.
                    case "0":
                        // 定数
                        ((DmsLabel)lblSetVal).Text = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString();
                        break;

                    case "1":
                        // 日付書式
                        ((DmsLabel)lblSetVal).Text = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.SERIALNO.ToString()].ToString();
                        break;

                    case "2":
                        // 属性項目
                        if (_setZokuseiKomokuList != null && _setZokuseiKomokuList.Rows.Count > 0)
                        {
                            // The filter matches the row's attribute item id, placed inside
                            // quotes. The name from the first matching row is shown, and an empty
                            // label is shown when nothing matches.
                            DataRow[] rows = _setZokuseiKomokuList.Select(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID + " ='" + _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString() + "'");
                            if (rows.Length != 0)
                            {
                                ((DmsLabel)lblSetVal).Text = rows[0]["ZOKUSEI_KOMOKU_NAME"].ToString();
                            }
                            else
                            {
                                ((DmsLabel)lblSetVal).Text = "";
                            }
                            rows = null;
                        }
                        else
                        {
                            ((DmsLabel)lblSetVal).Text = "";
                        }
                        break;

                    case "3":
                        // 採番値
                        keta = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString();
                        // A blank digit count gives an empty label. Otherwise the label is the
                        // digit count followed by the Keta text, the same format Btn_Block_Click
                        // writes after its dialog.
                        if (string.IsNullOrWhiteSpace(keta))
                        {
                            ((DmsLabel)lblSetVal).Text = "";
                        }
                        else
                        {
                            ((DmsLabel)lblSetVal).Text = keta + DmsLanguage.GetText(LabelId.Keta);
                        }
                        break;

                    // An unknown or empty kind leaves the label as it was. The checkbox below is
                    // still enabled, because the kind is not "3".
                    default:
                        break;
                }
                keta = null;

                // For kind "3" the key-set checkbox is cleared and locked. Every other kind only
                // unlocks it and keeps its checked state.
                if (kind.Equals("3"))
                {
                    ((DmsCheckbox)chkKeySet).Checked = false;
                    ((DmsCheckbox)chkKeySet).Enabled = false;
                }
                else
                {
                    ((DmsCheckbox)chkKeySet).Enabled = true;
                }

                ctlName = null;
                cmbKind = null;
                lblSetVal = null;
                chkKeySet = null;
                kind = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// ブロックボタン押下時、種別に応じた設定画面を表示します。
        /// </summary>
        private async void Btn_Block_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                // Both required-selection checks, for the attribute group and for this block's
                // kind, run before any dialog opens.
                Validator.ValidateRequiredSelected(Lbl_UseZokuseiGroup.Text, Cmb_UseZokuseiGroup);

                string ctlName = ((DmsButton)sender).Name;
                int blockNo = int.Parse(ctlName.Substring(ctlName.Length - 1, 1));
                Control cmbKind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + blockNo];
                Control lblSetVal = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + blockNo];
                Validator.ValidateRequiredSelected(Lbl_Kind.Text, (DmsComboBox)cmbKind);
                // The kind is read only after the required-selection check on the kind combo box.
                string kind = ((DmsComboBox)cmbKind).SelectedValue.ToString();

                switch (kind)
                {
                    case "0":
                        {
                            // 定数
                            M0006_ConstValue constForm = new M0006_ConstValue();
                            constForm.noEditFlg = _noChildEditFlg;
                            constForm.startStopId = Lbl_StartStop.LabelTypeId;
                            constForm.contValue = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.FINALSTATIC.ToString()].ToString();
                            constForm.ShowDialog(this);
                            if (constForm.okFlg.Equals("1"))
                            {
                                ((DmsLabel)lblSetVal).Text = constForm.contValue;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.FINALSTATIC.ToString()] = constForm.contValue;
                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here once its results have been read.
                            constForm.Dispose();
                            constForm = null;
                            break;
                        }

                    case "1":
                        {
                            // 日付書式
                            M0006_DateFormat dateForm = new M0006_DateFormat();
                            dateForm.noEditFlg = _noChildEditFlg;
                            dateForm.startStopId = Lbl_StartStop.LabelTypeId;
                            // DataTable.Copy gives the dialog its own table of structure and rows,
                            // separate from _dateFormatList.
                            dateForm.formatList = _dateFormatList.Copy();
                            // The date dialog starts from the label text rather than from the
                            // row's SERIALNO value.
                            dateForm.format = ((DmsLabel)lblSetVal).Text;
                            dateForm.ShowDialog(this);
                            if (dateForm.okFlg.Equals("1"))
                            {
                                ((DmsLabel)lblSetVal).Text = dateForm.format;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.SERIALNO.ToString()] = dateForm.format;
                            }
                            dateForm.Dispose();
                            dateForm = null;
                            break;
                        }

                    case "2":
                        {
                            // 属性項目
                            if (_setZokuseiKomokuList != null && _setZokuseiKomokuList.Rows.Count > 0)
                            {
                                M0006_ZokuseiValue zokuseiForm = new M0006_ZokuseiValue();
                                zokuseiForm.noEditFlg = _noChildEditFlg;
                                zokuseiForm.startStopId = Lbl_StartStop.LabelTypeId;
                                zokuseiForm.zokuseiKomokuList = _setZokuseiKomokuList.Copy();
                                zokuseiForm.zokuseiSelectList = _setZokuseiSelectList.Copy();
                                zokuseiForm.zokuseiKomokuId = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                                // The row's SaibanChangeList table is passed as it is, without
                                // Copy, unlike the two lists above. On OK, the dialog's table is
                                // stored back into the row.
                                zokuseiForm.zokuseiChangeList = (DataTable)_ruleList.Rows[blockNo - 1]["SaibanChangeList"];
                                zokuseiForm.ShowDialog(this);
                                if (zokuseiForm.okFlg.Equals("1"))
                                {
                                    ((DmsLabel)lblSetVal).Text = zokuseiForm.zokuseiKomokuName;
                                    _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ZOKUSEI_KOMOKU_ID.ToString()] = zokuseiForm.zokuseiKomokuId;
                                    _ruleList.Rows[blockNo - 1]["SaibanChangeList"] = zokuseiForm.zokuseiChangeList;
                                }
                                zokuseiForm.Dispose();
                                zokuseiForm = null;
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage(this, "E0042", new string[] { DmsLanguage.GetText(LabelId.ZokuseiKomoku) });
                            }
                            break;
                        }

                    case "3":
                        {
                            // 採番値
                            M0006_SaibanValue saibanForm = new M0006_SaibanValue();
                            saibanForm.noEditFlg = _noChildEditFlg;
                            saibanForm.startStopId = Lbl_StartStop.LabelTypeId;
                            // The six numbering settings are read from the row as strings. On OK,
                            // all six are written back together with a label of the digit count
                            // plus the Keta text.
                            saibanForm.keta = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString();
                            saibanForm.initVal = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.START_NO.ToString()].ToString();
                            saibanForm.maxVal = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.MAX_VALUE.ToString()].ToString();
                            saibanForm.addVal = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ZOUBUN.ToString()].ToString();
                            saibanForm.cycleFlg = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()].ToString();
                            saibanForm.suppressChar = _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.UME_MOJI.ToString()].ToString();
                            saibanForm.ShowDialog(this);
                            if (saibanForm.okFlg.Equals("1"))
                            {
                                ((DmsLabel)lblSetVal).Text = saibanForm.keta + DmsLanguage.GetText(LabelId.Keta);
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ATTRVALUE.ToString()] = saibanForm.keta;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.START_NO.ToString()] = saibanForm.initVal;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.MAX_VALUE.ToString()] = saibanForm.maxVal;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.ZOUBUN.ToString()] = saibanForm.addVal;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.CYCLE_FLG.ToString()] = saibanForm.cycleFlg;
                                _ruleList.Rows[blockNo - 1][TBM_SAIBAN_RULE.UME_MOJI.ToString()] = saibanForm.suppressChar;
                            }
                            saibanForm.Dispose();
                            saibanForm = null;
                            break;
                        }

                    default:
                        break;
                }

                ctlName = null;
                cmbKind = null;
                lblSetVal = null;
                kind = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 左ボタン押下時、一つ前のブロックと入れ替えます。
        /// </summary>
        private async void Btn_OrderLeft_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                string ctlName = ((DmsButton)sender).Name;
                int blockNo = int.Parse(ctlName.Substring(ctlName.Length - 1, 1));
                // The left button swaps the block with the one before it, so block 3 swaps with
                // block 2. Both numbers are passed to swapBlockData.
                int targetNo = blockNo - 1;
                swapBlockData(blockNo, targetNo);
                ctlName = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 右ボタン押下時、一つ後のブロックと入れ替えます。
        /// </summary>
        private async void Btn_OrderRight_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                string ctlName = ((DmsButton)sender).Name;
                int blockNo = int.Parse(ctlName.Substring(ctlName.Length - 1, 1));
                // The right button swaps the block with the one after it, so block 3 swaps with
                // block 4. setBlockVisible hides the right button of the last shown block, so the
                // target is normally a shown block.
                int targetNo = blockNo + 1;
                swapBlockData(blockNo, targetNo);
                ctlName = null;
            }
            catch (Exception ex)
            {
                // Any failure parsing the name or swapping is reported here.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

/*
 * Event handlers for a numbering-rule maintenance screen: a preview that builds three sample
 * numbers from the configured blocks, insert, update and delete of the rule through the admin web
 * API, and a guard against closing with unsaved edits. Each server handler resets error colours,
 * runs the input checks, fills a DmsWebRequest with a ProcType and the field values, waits on the
 * post with .Result and then branches on the response message id. A successful response replaces
 * the cached _saibanList, _saibanRuleList and _saibanChangeList tables. Insert and delete also
 * reload Cmb_SaibanRule with _noEventFlg raised and call HaitaLock while updating _bfSaibanRuleId
 * and _bfHaitaRuleId. Any exception in a handler is forwarded to DmsSendException.doAsync with the
 * user id and form name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lock;

namespace DrawingManagement.Window
{
    public partial class M0006_Saiban : DmsBaseForm
    {
        /// <summary>
        /// Member names are turned into request and response keys with ToString, so renaming a
        /// member changes the key sent or read. The literal keys "SaibanRuleList" and "Sysdate"
        /// used below have the same text as members here.
        /// </summary>
        enum REQ_PARAMS
        {
            MessageId,
            MessageArgs,
            ProcType,
            ZokuseiGroupList,
            OutZokuseiKoumokuList,
            SetZokuseiKomokuList,
            SetZokuseiSelectList,
            ValueKbnList,
            DateFormatList,
            SaibanRuleId,
            SaibanIdList,
            SaibanList,
            SaibanRuleList,
            SaibanChangeList,
            Sysdate,
            RequestData
        }

        private enum COLUMNS
        {
            KOMOKU_NAME,
            ZOKUSEI_GROUP_NAME,
            ZOKUSEI_KOMOKU_NAME
        }

        // サンプル採番値を表示する
        private async void Btn_SaibanEx_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                // Any exception from these checks or from the parsing below lands in the catch, so
                // the three sample text boxes keep their previous contents because they are only
                // written at the end.
                checkBlockInput();

                // Blocks are numbered from 1 to blockNum inclusive. Block i's controls are found
                // by name suffix i, and its rule data is row i-1 of _ruleList, so the grid
                // controls and _ruleList rows must stay in the same order.
                int blockNum = int.Parse(Cmb_UseBlockNum.SelectedValue.ToString());
                string firstNo = "";
                string secondNo = "";
                string thirdNo = "";
                // The three samples are built in parallel. Fixed-text, date and change-value
                // blocks append the same text to all three, so the samples differ only in their
                // sequence blocks.
                for (int i = 1; i <= blockNum; i++)
                {
                    Control cmbKind = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i];
                    Control lblSetVal = Lay_SaibanBlock.Controls[CTL_LBL_SET_VAL_NAME + i];
                    string kind = ((DmsComboBox)cmbKind).SelectedValue.ToString();
                    switch (kind)
                    {
                        case "0":       // 固定文字
                            // A fixed-text block contributes the label's text unchanged.
                            firstNo += ((DmsLabel)lblSetVal).Text;
                            secondNo += ((DmsLabel)lblSetVal).Text;
                            thirdNo += ((DmsLabel)lblSetVal).Text;
                            break;
                        case "1":       // 日付
                            string dateFormatName = ((DmsLabel)lblSetVal).Text;
                            // The label shows the date-format name. The matching row's KUBUN_VALUE
                            // is the format string. If no row has that name, formatRows[0] throws
                            // and the handler ends in the catch.
                            DataRow[] formatRows = _dateFormatList.Select(TBM_KUBUN.KUBUN_NAME.ToString() + "='" + dateFormatName + "'");
                            string dateText = formatRows[0][TBM_KUBUN.KUBUN_VALUE.ToString()].ToString();
                            // The stored value is applied as a .NET DateTime format string to the
                            // current local time. Every sample gets the same date text.
                            dateText = DateTime.Now.ToString(dateText);
                            firstNo += dateText;
                            secondNo += dateText;
                            thirdNo += dateText;
                            break;
                        case "2":       // 変換値
                            // Each rule row holds its own nested DataTable of change entries. Only
                            // the first row's AFTER_STR is shown. An empty table adds nothing for
                            // this block.
                            DataTable changeList = (DataTable)_ruleList.Rows[i - 1]["SaibanChangeList"];
                            if (changeList.Rows.Count > 0)
                            {
                                string changeVal = changeList.Rows[0][TBM_SAIBAN_CHANGE.AFTER_STR.ToString()].ToString();
                                firstNo += changeVal;
                                secondNo += changeVal;
                                thirdNo += changeVal;
                            }
                            break;
                        case "3":       // 連番
                            string keta = _ruleList.Rows[i - 1][TBM_SAIBAN_RULE.ATTRVALUE.ToString()].ToString();
                            string startNo = _ruleList.Rows[i - 1][TBM_SAIBAN_RULE.START_NO.ToString()].ToString();
                            string increment = _ruleList.Rows[i - 1][TBM_SAIBAN_RULE.ZOUBUN.ToString()].ToString();
                            string padChar = _ruleList.Rows[i - 1][TBM_SAIBAN_RULE.UME_MOJI.ToString()].ToString();
                            // Example: START_NO "1", ZOUBUN "5", ATTRVALUE "4" and UME_MOJI "0"
                            // give 0001, 0006 and 0011. Parsing drops any leading zeros in
                            // START_NO before padding. PadLeft never shortens a value longer than
                            // the width. An empty UME_MOJI makes padChar[0] throw, and the handler
                            // ends in the catch.
                            string firstSeq = int.Parse(startNo).ToString();
                            string secondSeq = (int.Parse(startNo) + int.Parse(increment)).ToString();
                            string thirdSeq = (int.Parse(startNo) + int.Parse(increment) * 2).ToString();
                            firstNo += firstSeq.PadLeft(int.Parse(keta), padChar[0]);
                            secondNo += secondSeq.PadLeft(int.Parse(keta), padChar[0]);
                            thirdNo += thirdSeq.PadLeft(int.Parse(keta), padChar[0]);
                            break;
                    }
                }
                // The samples are written only after every block has been processed, so a failure
                // in any block leaves all three boxes unchanged.
                Txt_FirstNo.Text = firstNo;
                Txt_SecondNo.Text = secondNo;
                Txt_ThirdNo.Text = thirdNo;
            }
            catch (Exception ex)
            {
                // Exceptions are reported rather than rethrown, because a throw from an async void
                // handler would not be caught by the caller.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Sends ProcType "Update" for the selected rule. Unlike insert, it sends SAIBAN_RULE_ID
        /// and no SYUBETU_FLG, and it leaves the combo box and HaitaLock state alone, because the
        /// rule's id does not change.
        /// </summary>
        private async void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                checkHeaderInput();
                checkBlockInput();

                // 通信クラス生成
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // 画面情報を設定
                    request.WebAPI = WebAPIDefine.ADMIN;
                    request.ProcId = ProcDefine.M0006;
                    request.ProcName = Btn_Update.Text;

                    // パラメータを設定
                    request.SetParams(REQ_PARAMS.ProcType.ToString(), "Update");
                    // SelectedValue is passed as an object here, while the other combo values are
                    // cast to string, so a non-string value would throw at those casts but not
                    // here.
                    request.SetParams(TBM_SAIBAN.SAIBAN_RULE_ID.ToString(), Cmb_SaibanRule.SelectedValue);                               // 採番ルールID
                    request.SetParams(TBM_SAIBAN.NAME.ToString(), Txt_SaibanRuleName.Text);                                              // 採番ルール名称
                    request.SetParams(TBM_SAIBAN.ZOKUSEI_GROUP_ID.ToString(), (string)Cmb_ZokuseiGroup.SelectedValue);                   // 登録属性グループ
                    request.SetParams(TBM_SAIBAN.ZOKUSEI_KOUMOKU_ID.ToString(), (string)Cmb_ZokuseiKomoku.SelectedValue);                 // 登録属性項目
                    request.SetParams(TBM_SAIBAN.USE_ZOKUSEI_GROUP_ID.ToString(), (string)Cmb_UseZokuseiGroup.SelectedValue);             // 利用属性グループ
                    request.SetParams(TBM_SAIBAN.SETUMEI.ToString(), Txt_Setumei.Text);                                                  // 説明
                    // getRequestSaibanRule supplies the block definitions. Its result and _sysdate
                    // go under literal keys that match the REQ_PARAMS names read back from the
                    // response.
                    request.SetParams("SaibanRuleList", getRequestSaibanRule());                                                         // 採番ルール一覧
                    request.SetParams("Sysdate", _sysdate);                                                                                                 // システム日時

                    // Api通信開始
                    if (request.DoPostAsync(false, "").Result)
                    {
                        // 存在チェックエラーの場合
                        if (!DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            // A message id that DmsMessage.IsCanContinu rejects is only shown.
                            // When the post itself returns false, this handler shows nothing,
                            // unlike insert.
                            DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                        else
                        {
                            // The listed codes are treated as errors. Any other id, including an
                            // empty one, falls to default and is treated as success.
                            switch (request.ResMessageId)
                            {
                                case MessageCode.E0003:     // 処理の入力チェックでエラーがあったとき
                                    DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    break;
                                case MessageCode.E0027:     // 項目が未選択のとき
                                    // The first message argument is replaced with the on-screen
                                    // label so the message names the field. The matching control
                                    // is then coloured and focused.
                                    request.ResMessageArgs[0] = Lbl_UseZokuseiGroup.Text;
                                    DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    Cmb_UseZokuseiGroup.SetErrorColor();
                                    Cmb_UseZokuseiGroup.Focus();
                                    break;
                                case MessageCode.E0022:     // 項目存在チェックエラーの場合
                                    request.ResMessageArgs[0] = Lbl_SaibanRuleName.Text;
                                    DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                    Txt_SaibanRuleName.SetErrorColor();
                                    Txt_SaibanRuleName.Focus();
                                    break;
                                // E0111 is shown with the server's arguments unchanged.
                                case MessageCode.E0111:
                                    DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);

                                    break;
                                default:
                                    // ステータスメッセージ領域を更新する
                                    StatusMessage = DmsMessage.GetMessageWithId(MessageCode.I0001, DmsLanguage.GetText(LabelId.LANG_GET_U_U_0041));
                                    // The cached tables are refreshed from the response so that
                                    // later edits compare against the saved state.
                                    _saibanList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanList.ToString());
                                    _saibanRuleList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanRuleList.ToString());
                                    _saibanChangeList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanChangeList.ToString());
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Sends ProcType "Regist" with no rule id. The server assigns the id and returns it with
        /// the refreshed lists and the new id list for the combo box.
        /// </summary>
        private async void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                resetErroColor();
                checkHeaderInput();
                checkBlockInput();

                // 通信クラス生成
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // 画面情報を設定
                    request.WebAPI = WebAPIDefine.ADMIN;
                    request.ProcId = ProcDefine.M0006;
                    request.ProcName = Btn_Insert.Text;

                    // パラメータを設定
                    request.SetParams(REQ_PARAMS.ProcType.ToString(), "Regist");
                    request.SetParams(TBM_SAIBAN.NAME.ToString(), Txt_SaibanRuleName.Text);                                              // 採番ルール名称
                    request.SetParams(TBM_SAIBAN.ZOKUSEI_GROUP_ID.ToString(), (string)Cmb_ZokuseiGroup.SelectedValue);                   // 登録属性グループ
                    request.SetParams(TBM_SAIBAN.ZOKUSEI_KOUMOKU_ID.ToString(), (string)Cmb_ZokuseiKomoku.SelectedValue);                 // 登録属性項目
                    request.SetParams(TBM_SAIBAN.USE_ZOKUSEI_GROUP_ID.ToString(), (string)Cmb_UseZokuseiGroup.SelectedValue);             // 利用属性グループ
                    request.SetParams(TBM_SAIBAN.SETUMEI.ToString(), Txt_Setumei.Text);                                                  // 説明
                    // The new rule is always registered with SYUBETU_FLG "0".
                    request.SetParams(TBM_SAIBAN.SYUBETU_FLG.ToString(), "0");                                                           // 種別フラグ
                    request.SetParams("SaibanRuleList", getRequestSaibanRule());                                                         // 採番ルール一覧
                    request.SetParams("Sysdate", _sysdate);                                                                                                 // システム日時

                    // Api通信開始
                    if (request.DoPostAsync(false, "").Result)
                    {
                        // 存在チェックエラーの場合
                        if (!DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                        else
                        {
                            // Unlike update, only an empty or whitespace message id counts as
                            // success. Every non-empty id goes to the error switch.
                            if (string.IsNullOrWhiteSpace(request.ResMessageId))            // メッセージ無し（正常終了）の場合
                            {
                                // ステータスメッセージ領域を更新する
                                StatusMessage = DmsMessage.GetMessageWithId(MessageCode.I0001, DmsLanguage.GetText(LabelId.LANG_GET_U_U_0016));

                                // The new id comes back under SaibanRuleId and becomes the current
                                // rule id.
                                _bfSaibanRuleId = request.ResJson[REQ_PARAMS.SaibanRuleId.ToString()].ToString();
                                _saibanList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanList.ToString());
                                _saibanRuleList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanRuleList.ToString());
                                _saibanChangeList = request.DeserializeObject<DataTable>(REQ_PARAMS.SaibanChangeList.ToString());

                                // HaitaLock is called for the new rule's id, and _bfHaitaRuleId
                                // records it so later code knows which id it was called for.
                                HaitaLock(HAITA.MST_SAIBAN, new string[] { _bfSaibanRuleId }, true);
                                _bfHaitaRuleId = _bfSaibanRuleId;

                                // 採番ルールを更新する
                                _noEventFlg = true;
                                // The combo is rebuilt from SaibanIdList, with NAME shown and
                                // SAIBAN_RULE_ID as the value. The rebuild runs with _noEventFlg
                                // true, and the flag is cleared before the new id is selected.
                                Cmb_SaibanRule.setJsonDataList(REQ_PARAMS.SaibanIdList.ToString(), request.ResJson,
                                    TBM_SAIBAN.NAME.ToString(), TBM_SAIBAN.SAIBAN_RULE_ID.ToString());
                                _noEventFlg = false;

                                Cmb_SaibanRule.SelectedValue = _bfSaibanRuleId;

                                // After a successful insert, the start/stop button and label
                                // switch to other label ids, and setEnabledControl(false) changes
                                // which controls can be edited.
                                Btn_StartStop.LabelTypeId = LabelId.LANG_GET_U_U_0220;
                                Lbl_StartStop.LabelTypeId = LabelId.LANG_GET_U_U_0288;
                                setEnabledControl(false);
                            }
                            else
                            {
                                switch (request.ResMessageId)
                                {
                                    case MessageCode.E0027:     // 項目が未選択のとき
                                        request.ResMessageArgs[0] = Lbl_UseZokuseiGroup.Text;
                                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        Cmb_UseZokuseiGroup.SetErrorColor();
                                        Cmb_UseZokuseiGroup.Focus();
                                        break;
                                    case MessageCode.E0022:     // 項目存在チェックエラーの場合
                                        request.ResMessageArgs[0] = Lbl_SaibanRuleName.Text;
                                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        Txt_SaibanRuleName.SetErrorColor();
                                        Txt_SaibanRuleName.Focus();
                                        break;
                                    case MessageCode.E0080:     // 同一所属で重複している時
                                        // E0080 takes two arguments: the entered rule name and the
                                        // chosen use group's display text.
                                        request.ResMessageArgs[0] = Txt_SaibanRuleName.Text;
                                        request.ResMessageArgs[1] = Cmb_UseZokuseiGroup.Text;
                                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        break;
                                    default:
                                        // Any other error code is shown with the server's
                                        // arguments.
                                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the post returns false, a message is shown only if the response
                        // carried one.
                        if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Deletes the selected rule after confirmation, then returns the screen to new-entry
        /// state.
        /// </summary>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // エラーの項目の色をデフォルトに戻す
                resetErroColor();

                // Answering No to Q0009, which shows the rule's display text, returns before any
                // request is built.
                if (DrawingManagementCommon.DMSMessageBox.ShowMessage(MessageCode.Q0009, Cmb_SaibanRule.Text) == DialogResult.No)
                {
                    return;
                }

                // 通信クラス生成
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // 削除単位を設定
                    string selectVal = Cmb_SaibanRule.SelectedValue.ToString();

                    // 画面情報を設定
                    request.WebAPI = WebAPIDefine.ADMIN;
                    request.ProcId = ProcDefine.M0006;
                    request.ProcName = Btn_Delete.Text;

                    // パラメータを設定
                    request.SetParams(REQ_PARAMS.ProcType.ToString(), "Delete");
                    // selectVal is captured before the combo is reloaded, so the HaitaLock call
                    // below still gets the deleted rule's id even though _bfSaibanRuleId is
                    // cleared first.
                    request.SetParams(TBM_SAIBAN.SAIBAN_RULE_ID.ToString(), selectVal);                         // 採番ルールID

                    // Api通信開始
                    if (request.DoPostAsync(true, "").Result)
                    {
                        // 存在チェックエラーの場合
                        if (!DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            // A message id rejected by IsCanContinu ends the handler with no
                            // dialog here and the screen unchanged.
                            return;
                        }
                        else
                        {
                            switch (request.ResMessageId)
                            {
                                // E0003 and E0056 leave the screen unchanged. Every other id,
                                // including empty, is treated as a completed delete.
                                case MessageCode.E0003:     // 処理の入力チェックでエラーがあったとき
                                case MessageCode.E0056:     // 参照しているデータがある場合
                                    break;
                                default:
                                    // _noEventFlg stays true across the combo reload, clearData
                                    // and setEnabledControl, and is cleared only at the end.
                                    _noEventFlg = true;
                                    // ステータスメッセージ領域を更新する
                                    StatusMessage = DmsMessage.GetMessageWithId(MessageCode.I0001, DmsLanguage.GetText(LabelId.LANG_GET_U_U_0044));

                                    // 採番ルールコンボボックスを更新する
                                    Cmb_SaibanRule.setJsonDataList(REQ_PARAMS.SaibanIdList.ToString(), request.ResJson,
                                        TBM_SAIBAN.NAME.ToString(), TBM_SAIBAN.SAIBAN_RULE_ID.ToString());
                                    _bfSaibanRuleId = "";

                                    // HaitaLock is called with the deleted id. _bfHaitaRuleId is
                                    // emptied because no rule is selected afterwards.
                                    HaitaLock(HAITA.MST_SAIBAN, new string[] { selectVal }, true);
                                    _bfHaitaRuleId = "";

                                    // clearData and setEnabledControl(true) put the form in the
                                    // same state as a new, unsaved rule.
                                    clearData();
                                    setEnabledControl(true);
                                    _noEventFlg = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Guards against closing with unsaved edits by offering to discard them instead.
        /// </summary>
        private async void M0006_Saiban_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (chkChangeVal())
                {
                    // The close is cancelled whenever chkChangeVal reports changes, whatever the
                    // answer. Choosing Yes reverts the screen but leaves the form open.
                    e.Cancel = true;
                    if (DrawingManagementCommon.DMSMessageBox.ShowMessage(MessageCode.Q0008) == DialogResult.Yes)
                    {
                        // エラーの項目の色をデフォルトに戻す
                        resetErroColor();

                        string selectVal = (string)Cmb_SaibanRule.SelectedValue;
                        // An empty selection means a new, unsaved rule, so the fields are cleared.
                        // Otherwise setSaerchData reloads the selected rule.
                        if (string.IsNullOrWhiteSpace(selectVal))        // 新規選択時の場合
                        {
                            clearData();
                        }
                        else
                        {
                            setSaerchData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reporting here does not touch e.Cancel, which was already set before any await.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

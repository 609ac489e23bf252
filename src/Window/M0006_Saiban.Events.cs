/*
 * Event handlers for a numbering-rule maintenance form. Each handler posts to the numbering-rule
 * Web API through DmsWebRequest and stores the returned DataTables in form fields: the rule row,
 * rule details, change history and attribute item and selection lists. Other methods then draw the
 * screen from those fields. The fields _bfSaibanRuleId, _bfHaitaRuleId and _bfUseZokuseiGroup
 * remember the last accepted selections, so a handler can spot a real change and knows which
 * exclusive lock to release. _noEventFlg stops combo changes made by the code from re-entering
 * these handlers. Every handler catches its exceptions and reports them through DmsSendException
 * with the current user and form name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon;

namespace DrawingManagement.Window
{
    public partial class M0006_Saiban : DmsBaseForm
    {
        #region イベント

        /// <summary>
        /// イベント：画面-Load
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0101_Load(object sender, EventArgs e) // NOSONAR
        {
            // Any exception during initialisation is reported rather than thrown, so the form
            // still opens with whatever state was reached.
            try
            {
                // Empty strings mean "no rule selected" and "no lock held"; the selection-changed
                // handlers compare against these values, so they must be set before any combo
                // event can fire.
                _bfSaibanRuleId = "";
                _bfHaitaRuleId = "";

                // 使用属性グループ
                _bfUseZokuseiGroup = "";
                // Group box captions come from the language resources, so they follow the user's
                // display language.
                Grp_Output.Text = DmsLanguage.GetText(LabelId.M002);
                Grp_Block.Text = DmsLanguage.GetText(LabelId.M0006_003);

                // The rule list is built before getInitData so the rule combo has its items when
                // the initial data is applied.
                newSaibanRuleList();

                // 画面初期設定
                if (getInitData())
                {
                    // コントロールの活性制御
                    setEnabledControl(true);
                }
            }
            catch (Exception ex)
            {
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// イベント：採番ルール・変更時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0102_Cmb_SaibanRule_SelectedValueChanged(object sender, EventArgs e) // NOSONAR
        {
            // Runs on every SelectedValue change, including ones made by the code, hence the two
            // early exits below.
            try
            {
                // Set while the code is filling controls from fetched data; without it, populating
                // the rule combo would start another server read.
                if (_noEventFlg)
                {
                    return;
                }
                // The cast gives null when nothing is selected; the IsNullOrWhiteSpace test
                // further down treats that the same as an empty id.
                var currentId = (string)Cmb_SaibanRule.SelectedValue;
                // Reselecting the current rule does nothing, so an unchanged rule is never
                // reloaded or locked twice.
                if (_bfSaibanRuleId.Equals(currentId))
                {
                    return;
                }

                // 「登録」ボタンが活性の場合
                if (chkChangeVal())
                {
                    // If the user declines to discard edits, the combo is set back to the old
                    // rule. That fires this handler again, and the check above returns because
                    // currentId then equals _bfSaibanRuleId.
                    if (DMSMessageBox.ShowMessage("Q0008") == DialogResult.No)
                    {
                        Cmb_SaibanRule.SelectedValue = _bfSaibanRuleId;
                        return;
                    }
                }

                // エラーのカラー鹿をリセットする。 
                resetErroColor();

                // 排他ロックを解除する（ロック解除から先に行わないとメッセージボックス表示前に操作される）
                if (!_bfHaitaRuleId.Equals(""))
                {
                    // The lock is released only when _bfHaitaRuleId is non-empty, which happens
                    // only when this form got edit rights on the previous rule.
                    HaitaRelese(HAITA.採番ルールテーブル, new string[] { _bfHaitaRuleId }, false);
                }

                // A blank entry means no rule is chosen: both stored ids are cleared and the
                // screen is reset for entering a new rule.
                if (string.IsNullOrWhiteSpace(currentId))
                {
                    _bfSaibanRuleId = "";
                    _bfHaitaRuleId = "";
                    // クリア処理
                    clearData();

                    // コントロールの活性制御
                    setEnabledControl(true);
                }
                else
                {
                    // The using block disposes the request object on every path, including the
                    // early returns inside it.
                    using (var request = new DmsWebRequest(this))
                    {
                        // パラメータ
                        request.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                        request.ProcId = ProcDefine.SaibanRuleProc;
                        // ProcType "Rule" asks the shared rule procedure for the full data set of
                        // the chosen rule.
                        request.SetParams(nameof(REQ_PARAMS.ProcType), "Rule");
                        request.SetParams(nameof(TBM_SAIBAN.SAIBAN_RULE_ID), currentId);

                        // Logic
                        // 読み込み時はメッセージを出力しない
                        var ret = request.DoPostAsync(true);
                        // Result waits for the post to complete; false means the call itself
                        // failed and nothing on screen changes.
                        if (ret.Result)
                        {
                            // A response the message table marks as not continuable ends
                            // processing, and the previous rule data stays on screen.
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                return;
                            }
                            // Filling controls from the response changes combo values; the flag
                            // keeps those changes from re-entering the selection handlers until it
                            // is reset below.
                            _noEventFlg = true;
                            // E0010 is handled as a rule that returned no data: the ids are
                            // cleared, the screen is emptied and made read-only instead of being
                            // filled.
                            if (request.ResMessageId.Equals("E0010"))
                            {
                                _bfSaibanRuleId = "";
                                _bfHaitaRuleId = "";
                                clearData();
                                setDispReadOnly();
                            }
                            else
                            {
                                // データの保持
                                _saibanList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SaibanList));
                                // All six tables are stored before setSaerchData runs, because the
                                // redraw reads them from these fields.
                                _saibanRuleList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SaibanRuleList));
                                _saibanChangeList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SaibanChangeList));
                                _outZokuseiKomokuList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.OutZokuseiKoumokuList));
                                _setZokuseiKomokuList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SetZokuseiKomokuList));
                                _setZokuseiSelectList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SetZokuseiSelectList));
                                // 画面データの設定
                                setSaerchData();
                                // The selected id is recorded even if the lock below cannot be
                                // taken, so reselecting the same rule will not fetch it again.
                                _bfSaibanRuleId = currentId;
                                // ロック
                                HaitaLock(HAITA.採番ルールテーブル, new string[] { currentId }, true);
                                // 編集中フラグチェック
                                if (isHaitaEditable())
                                {
                                    // Remembering the id only when editing is allowed makes the
                                    // next selection change release only a lock this form owns.
                                    _bfHaitaRuleId = currentId;
                                }
                                else
                                {
                                    _bfHaitaRuleId = "";
                                }
                                // 画面内コントロールの活性制御
                                setEnabledControl(false);
                            }
                            // The flag is cleared only on the path that set it; the catch block
                            // below also clears it in case an exception interrupts the fill.
                            _noEventFlg = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Cleared here so that one failed load does not block every later selection event
                // on the form.
                _noEventFlg = false;
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// イベント：開始・停止ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0103_Btn_StartStop_Click(object sender, EventArgs e) // NOSONAR
        {
            // The button's label id tells the two modes apart: B0006_020 runs the start request,
            // any other label runs the stop request.
            try
            {
                // 開始処理
                if (Btn_StartStop.LabelTypeId == LabelId.B0006_020)
                {
                    // 「登録」ボタンが活性の場合
                    if (chkChangeVal())
                    {
                        // Starting uses the saved rule, so pending edits are confirmed first;
                        // choosing No cancels the start.
                        if (DMSMessageBox.ShowMessage("Q0008") == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // エラーのカラー鹿をリセットする。
                    resetErroColor();

                    using (var request = new DmsWebRequest(this))
                    {
                        // パラメータ
                        request.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                        // Start and stop share one procedure id and differ only in ProcType;
                        // ProcName passes the button caption as the name of the operation.
                        request.ProcId = ProcDefine.SaibanStartProc;
                        request.ProcName = Btn_StartStop.Text;
                        request.SetParams(nameof(REQ_PARAMS.ProcType), "Start");
                        request.SetParams(nameof(TBM_SAIBAN.SAIBAN_RULE_ID), Cmb_SaibanRule.SelectedValue);
                        // _sysdate is sent with the request alongside the rule id; its value comes
                        // from elsewhere in the form.
                        request.SetParams(nameof(REQ_PARAMS.Sysdate), _sysdate);

                        // Logic
                        var ret = request.DoPostAsync();
                        // This post omits the true argument the read posts pass, so response
                        // messages are handled by the branches below.
                        if (ret.Result)
                        {
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                // Unlike the read handler, a non-continuable start shows the
                                // server's message before returning.
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                return;
                            }

                            // An empty message id is the success case; any other id goes to the
                            // switch below.
                            if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // The status bar shows message I0001 with the B0006_002 label as
                                // its argument.
                                StatusMessage = DmsMessage.GetMessageWithId("I0001", DmsLanguage.GetText(LabelId.B0006_002));
                                // ボタンを停止に変更
                                Btn_StartStop.LabelTypeId = LabelId.B0006_021;
                                Lbl_StartStop.LabelTypeId = LabelId.停止中;
                                // Only the cached state in row 0 is updated, so the screen is
                                // refreshed without a new fetch; this assumes _saibanList holds
                                // the loaded rule's row.
                                _saibanList.Rows[0][nameof(TBM_SAIBAN.SAIBAN_STATE)]="0";
                                // The redraw runs after the state change so the controls reflect
                                // the new state.
                                setSaerchData();
                                setEnabledControl(false);
                            }
                            else
                            {
                                switch (request.ResMessageId)
                                {
                                    // For E0027 the first message argument is replaced with the
                                    // attribute group label, and that combo is highlighted and
                                    // focused for correction.
                                    case "E0027":
                                        request.ResMessageArgs[0] = Lbl_UseZokuseiGroup.Text;
                                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        Cmb_UseZokuseiGroup.SetErrorColor();
                                        Cmb_UseZokuseiGroup.Focus();
                                        break;
                                    // For E0080 the message is filled with the rule name and the
                                    // selected text of the attribute group combo.
                                    case "E0080":
                                        request.ResMessageArgs[0] = Txt_SaibanRuleName.Text; //ルール名
                                        request.ResMessageArgs[1] = Cmb_UseZokuseiGroup.SelectedText;   //属性グループ名
                                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        break;
                                    default:
                                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // When the post itself fails, a message is shown only if the request
                            // supplied an id.
                            if (! string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                            }
                        }
                    }
                }
                // 停止処理
                else
                {
                    // エラーのカラー鹿をリセットする。
                    resetErroColor();

                    using (var request = new DmsWebRequest(this))
                    {
                        // パラメータ
                        request.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                        request.ProcId = ProcDefine.SaibanStartProc;
                        request.ProcName = Btn_StartStop.Text;
                        request.SetParams(nameof(REQ_PARAMS.ProcType), "Stop");
                        request.SetParams(nameof(TBM_SAIBAN.SAIBAN_RULE_ID), Cmb_SaibanRule.SelectedValue);
                        request.SetParams(nameof(REQ_PARAMS.Sysdate), _sysdate);

                        // Logic
                        var ret = request.DoPostAsync(true);
                        if (ret.Result)
                        {
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                return;
                            }

                            if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                StatusMessage = DmsMessage.GetMessageWithId("I0001", DmsLanguage.GetText(LabelId.B0006_002));
                                // ボタンを開始に変更
                                Btn_StartStop.LabelTypeId = LabelId.B0006_020;
                                Lbl_StartStop.LabelTypeId = LabelId.実行中;
                                // Unlike the start branch, setSaerchData is not called here; only
                                // the cached state and the enabled state of the controls change.
                                _saibanList.Rows[0][nameof(TBM_SAIBAN.SAIBAN_STATE)] = "1";
                                setEnabledControl(false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// イベント：終了ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0104_Btn_Exit_Click(object sender, EventArgs e) // NOSONAR
        {
            // With no pending edits the form closes at once. With edits, choosing No keeps them;
            // choosing Yes discards them and leaves the form open.
            try
            {
                // 「登録」ボタンが活性の場合
                if (chkChangeVal())
                {
                    if (DMSMessageBox.ShowMessage("Q0008") == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    // 画面を閉じる
                    Close();
                    // The return matters: Close does not stop this method, and without it the
                    // screen would be redrawn on a closing form.
                    return;
                }
                // エラーのカラー鹿をリセットする。
                resetErroColor();

                // The redraw target depends on whether a rule is selected: none clears the inputs,
                // otherwise the stored server data replaces the edits.
                var curent = (string)Cmb_SaibanRule.SelectedValue;
                if (string.IsNullOrWhiteSpace(curent))
                {
                    clearData();
                }
                else
                {
                    setSaerchData();
                }
            }
            catch (Exception ex)
            {
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// イベント：使用属性グループ・変更時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0122_Cmb_UseZokuseiGroup_SelectedValueChanged(object sender, EventArgs e) // NOSONAR
        {
            // Works like the rule handler: code-driven changes and reselecting the same group are
            // ignored.
            try
            {
                if (_noEventFlg)
                {
                    return;
                }
                // 使用属性グループの値を取得
                String selectValue = Convert.ToString(Cmb_UseZokuseiGroup.SelectedValue);
                // 使用属性グループが変更されていない場合、変更前と同じ選択肢の場合に何もしない
                if (_bfUseZokuseiGroup.Equals(selectValue))
                {
                    return;
                }

                // エラーのカラー鹿をリセットする。
                resetErroColor();

                using (var request = new DmsWebRequest(this))
                {

                    // パラメータ
                    request.WebAPI = WebAPIDefine.SaibanRuleWebAPI;
                    // ProcType "Zokusei" reuses the rule procedure to fetch only the three
                    // attribute lists for the chosen group.
                    request.ProcId = ProcDefine.SaibanRuleProc;
                    request.SetParams(nameof(REQ_PARAMS.ProcType), "Zokusei");
                    request.SetParams(nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID), selectValue);

                    // Logic
                    var ret = request.DoPostAsync(true);
                    if (ret.Result)
                    {
                        if (!DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            return;
                        }

                        // Only the attribute tables are replaced; the rule, rule detail and change
                        // tables stay as they were.
                        _outZokuseiKomokuList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.OutZokuseiKoumokuList));
                        _setZokuseiKomokuList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SetZokuseiKomokuList));
                        _setZokuseiSelectList = request.DeserializeObject<DataTable>(nameof(REQ_PARAMS.SetZokuseiSelectList));

                        // The group is recorded only after a successful fetch, so a failed request
                        // is retried when the user picks the group again.
                        _bfUseZokuseiGroup = selectValue;

                        // 属性グループコンボボックス設定
                        setCmbZokuseiGroup(selectValue);

                        // Walks the nine block kind combos, named CTL_CMB_KIND_NAME followed by 1
                        // to 9, inside Lay_SaibanBlock.
                        for (var i = 1; i < 10; i++)
                        {
                            // コンボボックスを検索
                            var cmb = Lay_SaibanBlock.Controls[CTL_CMB_KIND_NAME + i];

                            // 区分が一致しない場合、次処理へ
                            if (!Convert.ToString(((DmsComboBox)cmb).SelectedValue).Equals("2"))
                            {
                                continue;
                            }

                            // コンボボックスの選択値を未選択へ設定
                            ((DmsComboBox)cmb).SelectedIndex=0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// イベント：属性グループ・変更時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B0126_Cmb_ZokuseiGroup_SelectedValueChanged(object sender, EventArgs e) // NOSONAR
        {
            try
            {
                // 属性グループの値を取得
                string selectValue = Convert.ToString(Cmb_ZokuseiGroup.SelectedValue);

                // A blank group empties the item combo and skips the lookup.
                if (string.IsNullOrWhiteSpace(selectValue))
                {
                    //属性項目コンボボックスに空を設定
                    Cmb_ZokuseiKomoku.DataSource = null;
                    return;
                }
                DataRow[] selectdTable;
                //属性項目コンボボックスに属性値一覧階層の値に対し属性グループの属性項目を設定
                selectdTable = _outZokuseiKomokuList.Select(nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID) + "= '" + selectValue.Replace("'", "''") + "'", nameof(TBM_ZOKUSEI_KOMOKU.DISP_ORDER));
                // CopyToDataTable throws on an empty row set, so a group with no items clears the
                // combo instead.
                if (selectdTable.Length == 0)
                {
                    Cmb_ZokuseiKomoku.DataSource = null;
                }
                else
                {
                    // The copied table gives the combo its own rows to bind, with the item name
                    // shown and the item id as the value.
                    Cmb_ZokuseiKomoku.setDataTable(selectdTable.CopyToDataTable(), nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME), nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID));
                }
            }
            catch (Exception ex)
            {
                // 例外発生時エラー情報送信
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
    }
}

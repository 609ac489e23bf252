/*
 * Handles the button and selection events of the approval request form. The four submit handlers
 * (申請, 確定, 差戻, 申請取消) share one path: validate the input, build a DmsWebRequest with process
 * PD0003, the current language and a localized process name, fill it through setRequestParameters,
 * post it and wait for the result. When the response message ID is blank, they show message I0001,
 * set _isRefresh and close the form. The route handlers keep the approval-route dropdown, the
 * register checkbox, the route name box and copyFlg in step: copy passes the selected route ID to
 * setShoninRoute and sets copyFlg to "1", while clear resets the controls and sets it to "0".
 * Every handler awaits DmsSendException with any exception, the user ID and the form name.
 */
using System;
using System.Collections.Generic;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Window;
using DrawingManagementCommon.Files;
using Error = DrawingManagementCommon.Error;

namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei : DmsBaseForm
    {
        /// <summary>
        /// 申請処理
        /// </summary>
        /// <returns></returns>
        private async void bt_shinsei_Click(object sender, EventArgs e)
        {
            // Approvers and categories are set before checkInput and setRequestParameters run, so
            // both of them see the current selections.
            try
            {
                //承認者・承認区分をセットする
                packShoninUserAndKubun();
                //入力値チェック
                checkInput();
                // The request is disposed when the using block ends, whether the post succeeds,
                // reports an error or an exception is thrown inside.
                using (var request = new DmsWebRequest(this))
                {
                    // Only WebAPI and ProcName differ between the four submit handlers; ProcId
                    // PD0003, the language and setRequestParameters are shared.
                    request.WebAPI = CustomWebAPI.Shinsei;
                    request.ProcId = ProcDefine.PD0003;
                    request.Language = SystemVariable.ApplicationLanguage;
                    request.ProcName = DmsLanguage.GetText(LabelId.L0247);
                    setRequestParameters(request);
                    // リクエスト送信  サーバーでエラー複数出た場合にメッセージIDはDPP00000,加工したJSONエラーリンストを返す
                    if (request.DoPostAsync().Result)
                    {
                        // A blank message ID alone does not mean success here: the error list in
                        // the response decides. If the list has entries, all of them are shown at
                        // once and the form stays open. If it is empty, the request succeeded. A
                        // non-blank message ID or a false post result ends the handler with the
                        // form left open.
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            // The error list is read from the response JSON under the ErrorList
                            // key as DmsRecordFile records.
                            List<DmsRecordFile> lstError = request.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorList.ToString());
                            if (lstError.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(request.ProcName, lstError);
                            }
                            else
                            {
                                // On success the order is: message I0001 with the process name,
                                // then the new request ID stored in requestId from the response
                                // JSON, then _isRefresh set, then Close. Both fields are therefore
                                // already set when closing begins.
                                DMSMessageBox.ShowMessage("I0001", request.ProcName);
                                // 申請ID設定
                                this.requestId = request.ResJson[JSON.RequestId.ToString()].ToString();
                                // リフレッシュフラグにtrueを設定
                                _isRefresh = true;
                                // 閉じるボタン押下と同じイベント
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Because the handler is async void, exceptions are handled here. The report is
                // awaited with the current user ID and this form's name, and the form stays open.
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 確定ボタン押下
        /// </summary>
        /// <returns></returns>
        private async void bt_kakutei_Click(object sender, EventArgs e)
        {
            // Unlike the 申請 handler, approvers are not packed again; only checkInput runs before
            // the request is built.
            try
            {
                // 入力値チェック
                checkInput();
                using (var request = new DmsWebRequest(this))
                {
                    // 確定クリックAPIに設定
                    request.WebAPI = CustomWebAPI.Shonin;
                    request.ProcId = ProcDefine.PD0003;
                    request.ProcName = DmsLanguage.GetText(LabelId.L0248);
                    request.Language = SystemVariable.ApplicationLanguage;
                    // リクエストパラメータ設定メソッド
                    setRequestParameters(request);
                    // リクエスト送信
                    if (request.DoPostAsync().Result)
                    {
                        // Success here is a blank message ID alone; no error list is read, unlike
                        // the 申請 handler.
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage("I0001", request.ProcName);
                            // リフレッシュフラグにtrueを設定
                            _isRefresh = true;
                            // 閉じるボタン押下と同じイベント発火
                            this.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 差戻ボタン押下
        /// </summary>
        /// <returns></returns>
        private async void bt_sashimodoshi_Click(object sender, EventArgs e)
        {
            try
            {
                // 入力値チェック。エラーがあれば処理終了。
                checkInput();
                using (var request = new DmsWebRequest(this))
                {
                    // 差戻APIに設定
                    request.WebAPI = CustomWebAPI.Sashimodoshi;
                    request.ProcId = ProcDefine.PD0003;
                    // L0221 gives both the request's process name and the argument of message
                    // I0001 below.
                    request.ProcName = DmsLanguage.GetText(LabelId.L0221);
                    request.Language = SystemVariable.ApplicationLanguage;
                    // リクエストパラメータ設定メソッド呼び出し
                    setRequestParameters(request);
                    // リクエスト送信
                    if (request.DoPostAsync().Result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage("I0001", request.ProcName);
                            // リフレッシュフラグにtrueを設定
                            _isRefresh = true;
                            // 閉じるボタン押下と同じイベント発火
                            this.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 申請取消ボタン押下
        /// </summary>
        /// <returns></returns>
        private async void bt_shinseiCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // 入力値チェック。エラーがあれば処理終了。
                checkInput();
                // 承認者と区分を設定
                Dictionary<int, string> userIdList = new Dictionary<int, string>();
                Dictionary<int, string> kbnList = new Dictionary<int, string>();
                // Ten approval levels are walked. For example, i = 0 gives level 1 and the box
                // names Cmb_ShoninKbnLv1 and Cmb_ShoninUserLv1, and i = 9 gives level 10.
                for (int i = 0; i < 10; i++)
                {
                    int kaiso = i + 1;
                    // 承認区分IDと承認者IDⅮをDictionaryに格納
                    var cmbKbnName = "Cmb_ShoninKbnLv" + kaiso;
                    var cmbUserName = "Cmb_ShoninUserLv" + kaiso;
                    // Find also searches nested controls of Panel_ShoninList. If a named box is
                    // absent, taking element [0] throws, the catch reports it and no request is
                    // sent.
                    var cmbKbn = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbKbnName, true)[0];
                    var cmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbUserName, true)[0];
                    // A level with no selection has a null SelectedValue and is stored as an empty
                    // string.
                    userIdList[kaiso] = Convert.ToString(cmbUser.SelectedValue);
                    // The user dictionary receives the user box's value and the category
                    // dictionary receives the category box's value. Neither dictionary is read again
                    // in this method.
                    kbnList[kaiso] = Convert.ToString(cmbKbn.SelectedValue);
                }
                using (var request = new DmsWebRequest(this))
                {
                    // 申請取消ボタン押下処理APIに設定
                    request.WebAPI = CustomWebAPI.ShinseiCancel;
                    request.ProcId = ProcDefine.PD0003;
                    // L0066 gives both the request's process name and the completion message
                    // argument.
                    request.ProcName = DmsLanguage.GetText(LabelId.L0066);
                    request.Language = SystemVariable.ApplicationLanguage;
                    // リクエストパラメータ設定メソッド呼び出し
                    setRequestParameters(request);
                    // リクエスト送信
                    if (request.DoPostAsync().Result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            //申請履歴削除完了メッセージ
                            DMSMessageBox.ShowMessage("I0001", request.ProcName);
                            // リフレッシュフラグにtrueを設定
                            _isRefresh = true;
                            // 閉じるボタン押下と同じイベント発火
                            this.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// クリアボタン押下
        /// </summary>
        /// <returns></returns>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                //選択済み承認経路を表示する欄をクリアする
                //クリアボタンを押した場合：承認ルートドロップダウンの　登録済みの経路　の部分
                this.clearShoninRoute();
                //承認経路を登録する　のチェックオフ　　クリア
                Chk_RegisterShoninRoute.Checked = false;
                //承認ルートのドロップダウン、なにもせず、　　クリア
                Cmb_ShoninRoute.SelectedIndex = -1;
                // SelectedIndex = -1 removes the selection, and ResetText also clears any text
                // left in the dropdown's edit area.
                Cmb_ShoninRoute.ResetText();
                //承認ルートをここにドラッグするボタン　Enableをfalseに戻して　グレーアウト　　させて、
                Btn_Copy.Enabled = false;
                //承認コメント　をクリア
                Txt_ShoninComment.Clear();
                // copyFlg returns to "0" here and becomes "1" only in the copy handler, so within
                // this form it records whether a route was copied since the last clear.
                copyFlg = "0";


            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// コピーボタン押下
        /// </summary>
        /// <returns></returns>
        private async void Btn_Copy_Click(object sender, EventArgs e)
        {
            // The route ID is read before the dropdown is cleared, because clearing leaves
            // SelectedValue null. If nothing is selected, ToString throws and the catch reports
            // it.
            try
            {
                //クリックして、ドラッグするたびにドロップダウンの内容を表示する欄応答ようとしてる
                string applicationRootId = Cmb_ShoninRoute.SelectedValue.ToString();
                //クリックしたら、ドロップダウン初期化する
                Cmb_ShoninRoute.SelectedIndex = -1;
                Cmb_ShoninRoute.ResetText();
                //登録済的な申請経路を表示する欄に応答させる
                this.setShoninRoute(applicationRootId);
                // 入力欄を活性化して入力補助
                Chk_RegisterShoninRoute.Enabled = Chk_RegisterShoninRoute.Checked = true;
                //非活性に戻す
                Btn_Copy.Enabled = false;
                //ドロップダウンが空ではなかったら
                if (!String.Equals("", Cmb_ShoninRoute.SelectedValue))
                {
                    //承認ルートをコピーしたら承認ルート名を入力可能にする
                    Txt_ShoninRouteName.Enabled = true;
                }
                // copyFlg is set last, after setShoninRoute and the control updates above; an
                // exception earlier leaves it unchanged.
                copyFlg = "1";
            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// プルダウン選択後イベント実装
        /// </summary>
        /// <returns></returns>
        private async void Cmb_ShoninRoute_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This also fires when the selection is cleared programmatically. A null
                // SelectedValue is then read as an empty string, meaning no route is chosen.
                string applicationRootId = Convert.ToString(Cmb_ShoninRoute.SelectedValue);
                // Each selection change, including a cleared one, passes the ID straight to
                // setShoninRoute; no other control is changed here, unlike the copy handler.
                this.setShoninRoute(applicationRootId);
            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 承認時ルートをDBに登録するチェックボックス
        /// </summary>
        private async void toggleRegisterMode(object sender, EventArgs e)
        {
            // The route name box follows the checkbox only when no route is selected. With a route
            // selected, its enabled state is left as it was.
            try
            {
                //チェック状態
                bool checkedFlg = Chk_RegisterShoninRoute.Checked;
                // A null selection is read as an empty string, meaning no route is chosen.
                string applicationRootId = Convert.ToString(Cmb_ShoninRoute.SelectedValue);
                //指定承認ルートが未選択の場合
                if (String.Equals("", applicationRootId)) Txt_ShoninRouteName.Enabled = checkedFlg;


            }
            catch (System.Exception ex)
            {
                await Error.DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

    }
}

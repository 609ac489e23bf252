using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using FarPoint.Win.Spread;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    public partial class M0002_ShoninRouteMaster : DmsBaseForm
    {
        #region 定数
        /// <summary>
        /// ビューカラム用の列挙見体です
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// Column order here is the grid layout: the route name first, then an approver name
            /// and approval type pair for each of levels 1 to 10, so level n sits at columns 2n-1
            /// and 2n (level 3 is columns 5 and 6).
            /// </summary>
            SHONIN_ROUTE_USER_NAME = 0,
            SHONIN_USER_NAME_LV1,
            SHONIN_KBN_NAME_LV1,
            SHONIN_USER_NAME_LV2,
            SHONIN_KBN_NAME_LV2,
            SHONIN_USER_NAME_LV3,
            SHONIN_KBN_NAME_LV3,
            SHONIN_USER_NAME_LV4,
            SHONIN_KBN_NAME_LV4,
            SHONIN_USER_NAME_LV5,
            SHONIN_KBN_NAME_LV5,
            SHONIN_USER_NAME_LV6,
            SHONIN_KBN_NAME_LV6,
            SHONIN_USER_NAME_LV7,
            SHONIN_KBN_NAME_LV7,
            SHONIN_USER_NAME_LV8,
            SHONIN_KBN_NAME_LV8,
            SHONIN_USER_NAME_LV9,
            SHONIN_KBN_NAME_LV9,
            SHONIN_USER_NAME_LV10,
            SHONIN_KBN_NAME_LV10
        }

        /// <summary>
        /// ラベルID列挙体
        /// </summary>
        private enum LABEL
        {
            RouteName   //ルート一覧
            , ShoninUser    //ユーザー
            , ShoninRouteId  //承認ルートID
            , ShoninRouteName //名称
            , ShoninRouteKbn  //公開区分
            , ShoninRouteUserId   //ルート所有者
            , ShoninKbn //承認区分
            , KbnPublic  //公開
            , KbnPrivate //非公開
            , search    //"検索"
            , insert    //"登録"
            , edit    //"修正"
            , clear    //"クリア"
            , delete    //"削除"
            , copy    //"複製"
        }

        /// <summary>
        /// リプエストパラメータid定義
        /// </summary>
        private enum REQ_PARAMS
        {
            MessegeId,  //メッセージID
            MessegeArgs, //メッセージ引数
            ProcName,   //処理名
            ShoninKbnList,
            UserList,
            ShoninRouteList
        }

        /// <summary>
        /// Positions of the fields in one list-configuration entry: item name, item ID, width,
        /// visibility.
        /// </summary>
        private enum listConfIdx : int
        {
            LIST_KOMOKU_NAME = 0,
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_VISIBLE
        }

        #endregion

        #region イベント
        /// <summary>
        /// フォームロード完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void form_Load(object sender, EventArgs e)
        {
            try
            {
                //コントローラ初期化
                if (initControl())
                {
                    //オブジェクトの初期化
                    setEnabledControl(true);
                }
            }
            catch (Exception ex)
            {
                // Any failure during load is sent to the server together with the user ID and form
                // name, and the form stays as it is.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「検索」ボタン押したとき共通化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = string.Empty;

                //入力チェック
                checkSearchInput();

                //データベースからデータを取得する
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {

                    dmsWebRequest.WebAPI = WebAPIDefine.SPREAD_SHEET_M0002_Q;
                    dmsWebRequest.ProcId = ProcDefine.M0044_SEARCH;
                    dmsWebRequest.Language = SystemVariable.ApplicationLanguage;
                    dmsWebRequest.ProcName = Btn_Search.Text;

                    setSearchParameters(dmsWebRequest);

                    // DoPostAsync().Result blocks the UI thread until the server answers, and the
                    // handler does not await it.
                    if (dmsWebRequest.DoPostAsync().Result)
                    {
                        // Any message that IsCanContinu rejects is shown and ends the handler, so
                        // the switch below only handles responses it accepts.
                        if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                            return;
                        }

                        switch (dmsWebRequest.ResMessageId)
                        {
                            // A result of zero rows only shows the message; the grid keeps
                            // whatever it already held.
                            case MessageId.E0003: //承認ルートの検索結果が0件です
                                DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                break;

                            // This warning comes with a result list, so the list is still loaded
                            // after the message is shown.
                            case MessageId.E0010: //承認ルートの検索でワーニングが出たとき
                                DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId);
                                shoninRouteList = dmsWebRequest.DeserializeObject<DataTable>(REQ_PARAMS.ShoninRouteList.ToString());
                                setSpread(shoninRouteList);
                                break;

                            default:
                                DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                shoninRouteList = dmsWebRequest.DeserializeObject<DataTable>(REQ_PARAMS.ShoninRouteList.ToString());
                                setSpread(shoninRouteList);
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「登録」ボタン押したとき共通化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = string.Empty;

                //入力チェック
                checkRegistInput();

                //データベースからデータを取得する
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.SPREAD_SHEET_M0002_Q;
                    dmsWebRequest.ProcId = ProcDefine.M0004_INSERT;
                    dmsWebRequest.Language = SystemVariable.ApplicationLanguage;
                    dmsWebRequest.ProcName = Btn_Add.Text;
                    // The confirmation prompt is set on the request's own response fields before
                    // the post; the post then overwrites them with the server's reply.
                    dmsWebRequest.ResMessageId = MessageId.Q0002;
                    dmsWebRequest.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.shoninInfoTitle), DmsLanguage.GetText(LabelId.ShoninRouteMaster) };
                    // Nothing is sent unless the user answers Yes; any other answer leaves the
                    // screen unchanged.
                    if (DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs) == DialogResult.Yes)
                    {
                        setRegistParameters(dmsWebRequest);
                        // Search parameters are sent with the insert so the server can return the
                        // refreshed route list in the same response, which the default branch
                        // loads into the grid.
                        setSearchParameters(dmsWebRequest);

                        if (dmsWebRequest.DoPostAsync().Result)
                        {
                            if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                return;
                            }

                            switch (dmsWebRequest.ResMessageId)
                            {
                                // A duplicate or invalid route name is reported with the route
                                // name label as its argument, and focus moves to the name box so
                                // the user can correct it.
                                case MessageId.E0022:
                                    DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, DmsLanguage.GetText(LabelId.ShoninRouteName));  //承認ルート名称
                                    Txt_ShoninRouteName.SetErrorColor();
                                    Txt_ShoninRouteName.Focus();
                                    break;

                                case MessageId.E0008:

                                    // The server reports the failing approver level as the first
                                    // message argument, and the combo box is found by name, so
                                    // argument "4" selects Cmb_ShoninUserLv4. Renaming those combo
                                    // boxes breaks this lookup, and Find(...)[0] throws if no
                                    // control matches.
                                    var vControlName = "Cmb_ShoninUserLv" + dmsWebRequest.ResMessageArgs[0];
                                    var shoninUserLvCtrl = (DmsComboBox)Panel_ShoninRouteList.Controls.Find(vControlName, true)[0];
                                    shoninUserLvCtrl.SetErrorColor();
                                    DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId);

                                    break;

                                // The route was not found on the server; the message is shown and
                                // the grid and inputs stay as they are.
                                case MessageId.E0003: //存在チェックしたけど0件だったら
                                    DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                    break;

                                default:
                                    // On success the result goes to the status bar rather than a
                                    // dialog, and the inputs are cleared only after the new list
                                    // is loaded.
                                    var vResMessage = DmsMessage.GetMessageWithId(dmsWebRequest.ResMessageId, new string[] { DmsLanguage.GetText(LabelId.ShoninRouteMaster) });//承認ルートマスタ
                                    StatusMessage = vResMessage;
                                    shoninRouteList = dmsWebRequest.DeserializeObject<DataTable>(REQ_PARAMS.ShoninRouteList.ToString());
                                    setSpread(shoninRouteList);
                                    clearInput();

                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「削除」ボタン押したとき共通化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = string.Empty;
                //データベースからデータを取得する
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.SPREAD_SHEET_M0002_Q;
                    dmsWebRequest.ProcId = ProcDefine.M0008_DELETE;
                    dmsWebRequest.Language = SystemVariable.ApplicationLanguage;
                    dmsWebRequest.ProcName = Btn_Delete.Text;
                    dmsWebRequest.ResMessageId = MessageId.Q0002;
                    dmsWebRequest.ResMessageArgs = new string[] { DmsLanguage.GetText(LabelId.shoninInfoTitle), DmsLanguage.GetText(LabelId.ShoninRoute) };
                    if (DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs) == DialogResult.Yes)
                    {
                        // Search parameters go with the delete so the reply carries the updated
                        // list that the default branch shows.
                        setSearchParameters(dmsWebRequest);
                        setDeleteParams(dmsWebRequest);

                        if (dmsWebRequest.DoPostAsync().Result)
                        {
                            if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                return;
                            }

                            switch (dmsWebRequest.ResMessageId)
                            {
                                // Zero routes after the delete only updates the status text; the
                                // grid is not reloaded.
                                case MessageId.E0003: //承認ルートの検索結果が0件
                                    StatusMessage = DmsMessage.GetMessageWithId(dmsWebRequest.ResMessageId, DmsLanguage.GetText(LabelId.ShoninRoute)); //承認ルート
                                    break;

                                default:
                                    StatusMessage = DmsMessage.GetMessageWithId(dmsWebRequest.ResMessageId, DmsLanguage.GetText(LabelId.ShoninRoute)); //承認ルート
                                    shoninRouteList = dmsWebRequest.DeserializeObject<DataTable>(REQ_PARAMS.ShoninRouteList.ToString());
                                    setSpread(shoninRouteList);
                                    // Inputs are cleared after the grid refresh, and controls are
                                    // enabled again for a new entry.
                                    clearInput();      // サーバから最新データ取得後の画面表示文字クリア
                                    setEnabledControl(true);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 「クリア」ボタン押したとき共通化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = string.Empty;
                clearInput();
                setEnabledControl(true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }


        private async void rad_ShoninRouteKbnPublic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires on both the radio button being checked and the one being
                // unchecked, so only the checked state is acted on.
                if (Rad_ShoninRouteKbnPublic.Checked)
                {
                    // A public route has no owner, so the owner fields are emptied.
                    Txt_ShoninRouteUserId.Text = string.Empty;
                    Txt_ShoninRouteUserName.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        private async void rad_ShoninRouteKbnPrivate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (Rad_ShoninRouteKbnPrivate.Checked)
                {
                    // A private route belongs to the logged-in user, so the owner is always filled
                    // from the current session and not from user input.
                    Txt_ShoninRouteUserId.Text = UserInfo.GetInstance().UserId;
                    Txt_ShoninRouteUserName.Text = UserInfo.GetInstance().UserName;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion
    }
}

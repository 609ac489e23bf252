/*
 * Maintains approval routes on a form: it enables or disables Add from a user-master request when
 * the public or private radio changes, copies the selected grid row into the edit fields, clears
 * input and releases the edit lock, and builds the search, register and delete requests. The grid
 * row index doubles as the row index into shoninRouteList, which backs the copy and delete paths.
 * _haitaShoninRouteId holds the key of the current lock, and clearInput releases and empties it.
 * Before registration, checkRegistInput validates the route name, then sortShoninLevel shifts
 * filled approval levels upward into empty ones, then each level is validated, and
 * setRegistParameters then sends all ten level pairs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 承認経路マスタ
    /// </summary>
    public partial class M0002_ShoninRouteMaster : DmsBaseForm
    {
        /// <summary>
        /// 共有Or個人をラジオボタンで選択した場合の処理
        /// </summary>
        private async void Rad_ShoninRouteKbnPublic_CheckedChanged(object sender, EventArgs e)
        {
            // A null result ends the handler without changing Btn_Add or showing a message.
            var result = await webRequest(RequestType.GetUserMaster);
            if (result == null)
            {
                return;
            }
            var masterDatatable = result.Result.GetDataTable();
            // Only the first row of the returned table is read; a VALID_FLG of "1" enables Add and
            // returns before any message is shown.
            if (result.Status.Code == MsgId.NORMAL.StringToInt() && masterDatatable.Rows.Count > 0)
            {
                string IsValidUser;
                DataRow masterDataRow;
                masterDataRow = masterDatatable.Rows[0];
                IsValidUser = (string)masterDataRow["VALID_FLG"];

                if (IsValidUser == "1")
                {
                    Btn_Add.Enabled = true;
                    return;
                }
            }

            // Reached when the status is not normal, the table is empty or the flag is not "1".
            // CheckedChanged also fires on the radio being unchecked, and this check keeps that
            // radio from showing the message a second time for one switch.
            if (((RadioButton)sender).Checked)
            {
                ShowMessage(MsgId.E30012);
                Btn_Add.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 個人を選択した場合の処理
        /// </summary>
        private async void Rad_ShoninRouteKbnPrivate_CheckedChanged(object sender, EventArgs e)
        {
            // Same validity check as the public-radio handler, so either radio ends with the same
            // Add state for the same user-master response.
            var result = await webRequest(RequestType.GetUserMaster);
            if (result == null)
            {
                return;
            }
            var masterDatatable = result.Result.GetDataTable();
            if (result.Status.Code == MsgId.NORMAL.StringToInt() && masterDatatable.Rows.Count > 0)
            {
                string IsValidUser;
                DataRow masterDataRow;
                masterDataRow = masterDatatable.Rows[0];
                IsValidUser = (string)masterDataRow["VALID_FLG"];

                if (IsValidUser == "1")
                {
                    Btn_Add.Enabled = true;
                    return;
                }
            }

            if (((RadioButton)sender).Checked)
            {
                ShowMessage(MsgId.E30012);
                Btn_Add.Enabled = false;
                return;
            }
        }

        /// <summary>
        ///  ツールストリップにあるコピーを生成のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyShoninRoute(object sender, EventArgs e)
        {
          
            try
            {

                // Clearing first resets the radios and releases any held lock, so the copy starts
                // from a blank form.
                clearInput();

                SheetView sheet = Spr_Result.ActiveSheet;
                // The first selection's grid row is used directly as the index into
                // shoninRouteList; with no selection this throws and the catch below shows it.
                int row = sheet.GetSelections()[0].Row;
                DataRow record = shoninRouteList.Rows[row];

                string shoninRouteIdInTable = record["SHONIN_ROUTE_USER_ID"].ToString();
                string currentUserId = UserInfo.GetInstance().UserId;
                var userInfo = UserInfo.GetInstance();
                // Admins keep the source route's kind: an empty SHONIN_ROUTE_USER_ID means a
                // public route, anything else a private route whose owner is copied too.
                if (userInfo.AdminFlg)
                {

                    if (string.IsNullOrWhiteSpace(shoninRouteIdInTable))
                    {
                        Rad_ShoninRouteKbnPublic.Checked = true;
                    }
                    else
                    {
                        Rad_ShoninRouteKbnPrivate.Checked = true;
                    }
                    // The ID stays blank because setRegistParameters sends SHONIN_ROUTE_ID only
                    // when the box is filled, so saving the copy does not target the source route.
                    Txt_ShoninRouteId.ResetText();
                    Txt_ShoninRouteName.Text = record["SHONIN_ROUTE_NAME"].ToString();




                    if (Rad_ShoninRouteKbnPrivate.Checked)
                    {
                        this.Txt_ShoninRouteUserId.Text = record["SHONIN_ROUTE_USER_ID"].ToString();
                        this.Txt_ShoninRouteUserName.Text = record["SHONIN_ROUTE_USER_NAME"].ToString();
                    }
                }
                else
                {
                    // Non-admins always get a private copy owned by themselves, whatever the
                    // source route's owner was.
                    Rad_ShoninRouteKbnPrivate.Checked = true;
                    Txt_ShoninRouteId.ResetText();
                    Txt_ShoninRouteName.Text = record["SHONIN_ROUTE_NAME"].ToString();


                   
                    if (Rad_ShoninRouteKbnPrivate.Checked)
                    {
                        this.Txt_ShoninRouteUserId.Text = userInfo.UserId;
                        this.Txt_ShoninRouteUserName.Text = userInfo.UserName;
                    }
                }



                setShoninLvList(record);
                // The copy has no ID yet, so with write access Add is enabled and Delete stays
                // off.
                if (isAccessWritable())
                {
                    Btn_Add.Enabled = true;
                    Btn_Delete.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                // Any failure in the copy, including an empty selection, is shown to the user
                // rather than thrown to the menu.
                this.ShowException(ex);
            }
        }


        /// <summary>
        /// クリアボタンのイベント
        /// </summary>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            // ﾁｪｯｸが行われている場合にｸﾘｱを確認ﾒｯｾｰｼﾞを出す
            bool hasCheck = false;
            // Finds the user combos by their generated names Cmb_ShoninUserLv1 to
            // Cmb_ShoninUserLv10; Find(...)[0] needs each one to exist under the panel. Only typed
            // user text counts here, not approval-type selections.
            for (int i = 0; i < 10; i++)
            {
                var tmpUserLv = Panel_ShoninRouteList.Controls.Find($"Cmb_ShoninUserLv{i + 1}", true)[0];
                if (!string.IsNullOrWhiteSpace(tmpUserLv.Text))
                {
                    hasCheck = true;
                }
            }

            // The confirmation appears only when some level has user text; any answer other than
            // OK cancels, and a form with no user text is cleared without asking.
            var result = hasCheck && ShowMessage(MsgId.C30007) != DialogResult.OK;
            if (result) return;
            clearInput();
            await HaitaRelese(HAITA.TBM_SHONIN_ROUTE,
                new[]
                {
                    TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(),
                    _haitaShoninRouteId
                });
        }


        /// <summary>
        /// 検索条件をリクエストに設定します
        /// </summary>
        /// <param name="req"></param>
       private void setSearchParameters(DmsWebRequest req)
        {
            // Each search condition is added only when it is not blank, so an empty box puts no
            // filter on the search.
            if (!string.IsNullOrWhiteSpace(Txt_RouteName.Text))
            {
                req.SetParams(Txt_RouteName);
            }
            if (!string.IsNullOrWhiteSpace(Txt_ShoninUser.Text))

            {
                req.SetParams(Txt_ShoninUser);
            }
        }


        /// <summary>
        /// 入力項目をクリアします
        /// </summary>
        private void clearInput()
        {
            // Error colors are cleared before the values, so a cleared form shows no leftover
            // error marks.
            resetErrorColor();

            initRadioButton();

            Txt_ShoninRouteId.ResetText();

            Txt_ShoninRouteName.ResetText();

            // コンボボックスの選択解除
            Cmb_ShoninKbnLv1.SelectedIndex = -1;
            // Approval-type combos are deselected with index -1, while the user combos below are
            // reset by text, because user text can be typed and is checked on its own elsewhere.
            Cmb_ShoninKbnLv2.SelectedIndex = -1;
            Cmb_ShoninKbnLv3.SelectedIndex = -1;
            Cmb_ShoninKbnLv4.SelectedIndex = -1;
            Cmb_ShoninKbnLv5.SelectedIndex = -1;
            Cmb_ShoninKbnLv6.SelectedIndex = -1;
            Cmb_ShoninKbnLv7.SelectedIndex = -1;
            Cmb_ShoninKbnLv8.SelectedIndex = -1;
            Cmb_ShoninKbnLv9.SelectedIndex = -1;
            Cmb_ShoninKbnLv10.SelectedIndex = -1;


            // 入力項目をクリア
            Cmb_ShoninUserLv1.ResetText();
            Cmb_ShoninUserLv2.ResetText();
            Cmb_ShoninUserLv3.ResetText();
            Cmb_ShoninUserLv4.ResetText();
            Cmb_ShoninUserLv5.ResetText();
            Cmb_ShoninUserLv6.ResetText();
            Cmb_ShoninUserLv7.ResetText();
            Cmb_ShoninUserLv8.ResetText();
            Cmb_ShoninUserLv9.ResetText();
            Cmb_ShoninUserLv10.ResetText();
            // The lock is released only when one is held. The call is not awaited, and the field
            // is emptied at once, so a second clear in a row does not release it again.
            if (!string.IsNullOrWhiteSpace(this._haitaShoninRouteId))
            {
                HaitaRelese(HAITA.TBM_SHONIN_ROUTE_FLAG,
                    new[]
                    {
                        TBM_SHONIN_ROUTE.TABLE_NAME.ToString(),
                        _haitaShoninRouteId
                    }, false);
                this._haitaShoninRouteId = "";

            }
            // A cleared form refers to no stored route, so there is nothing to delete.
            Btn_Delete.Enabled = false;
        }


        /// <summary>
        /// 登録内容をリクエストに設定します
        /// </summary>
        /// <param name="req"></param>
        private void setRegistParameters(DmsWebRequest req)
        {
            // 承認ルートID
            if (!string.IsNullOrWhiteSpace(Txt_ShoninRouteId.Text))
            {
                // A blank ID, as with a new or copied route, leaves SHONIN_ROUTE_ID out of the
                // request.
                req.SetParams(TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), Txt_ShoninRouteId.Text);
            }

            // 承認ルート名
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_ROUTE_NAME.ToString(), Txt_ShoninRouteName.Text);


            // The owner is sent only for private routes; public routes send no
            // SHONIN_ROUTE_USER_ID. A blank owner on a private route falls back to the logged-in
            // user.
            if (Rad_ShoninRouteKbnPrivate.Checked)
            {
                if (!string.IsNullOrWhiteSpace(Txt_ShoninRouteUserId.Text))
                {
                    req.SetParams(TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_ID.ToString(), Txt_ShoninRouteUserId.Text);

                }
                // 未指定時はログインユーザIDを登録
                else
                {
                    req.SetParams(TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_ID.ToString(),
                        UserInfo.GetInstance().UserId);
                }
            }

            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV1.ToString(),
                Cmb_ShoninKbnLv1.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV1.ToString(),
                Cmb_ShoninUserLv1.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV2.ToString(),
                Cmb_ShoninKbnLv2.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV2.ToString(),
                Cmb_ShoninUserLv2.SelectedValue);
            // 承認区分                
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV3.ToString(),
                Cmb_ShoninKbnLv3.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV3.ToString(),
                Cmb_ShoninUserLv3.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV4.ToString(),
                Cmb_ShoninKbnLv4.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV4.ToString(),
                Cmb_ShoninUserLv4.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV5.ToString(),
                Cmb_ShoninKbnLv5.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV5.ToString(),
                Cmb_ShoninUserLv5.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV6.ToString(),
                Cmb_ShoninKbnLv6.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV6.ToString(),
                Cmb_ShoninUserLv6.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV7.ToString(),
                Cmb_ShoninKbnLv7.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV7.ToString(),
                Cmb_ShoninUserLv7.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV8.ToString(),
                Cmb_ShoninKbnLv8.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV8.ToString(),
                Cmb_ShoninUserLv8.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV9.ToString(),
                Cmb_ShoninKbnLv9.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV9.ToString(),
                Cmb_ShoninUserLv9.SelectedValue);
            // 承認区分
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_KBN_LV10.ToString(),
                Cmb_ShoninKbnLv10.SelectedValue);
            // 承認ユーザ
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_USER_ID_LV10.ToString(),
                Cmb_ShoninUserLv10.SelectedValue);
        }


        private void setDeleteParams(DmsWebRequest req)
        {
            // Uses the same grid-row-to-table indexing as the copy, but has no catch, so an empty
            // selection throws out of this method.
            SheetView sheet = Spr_Result.ActiveSheet;
            int row = sheet.GetSelections()[0].Row;
            DataRow record = shoninRouteList.Rows[row];
            req.SetParams(TBM_SHONIN_ROUTE.SHONIN_ROUTE_ID.ToString(), record["SHONIN_ROUTE_ID"]);
        }

   

        private void checkSearchInput()
        {
            // Each search box is length-checked only when it is not blank: route name up to 254,
            // approver up to 256.
            resetErrorColor();
           
            if (!String.IsNullOrWhiteSpace(Txt_RouteName.Text))
            {
                Validator.ValidateLength(
                DmsLanguage.GetText(LabelId.shoninRouteName),
                Txt_RouteName,
                254);
            }
            if (!String.IsNullOrWhiteSpace(Txt_ShoninUser.Text))
                {
                        Validator.ValidateLength(
                        DmsLanguage.GetText(LabelId.shoninUser),
                        Txt_ShoninUser,
                        256);
                }
            
        }

        private void checkRegistInput()
        {
            // The route name is required and limited to 254. Compaction runs before the per-level
            // checks so that errors land on the level where the values end up.
            resetErrorColor();

            // 承認ルート名
            Validator.ValidateRequired(
                DmsLanguage.GetText(LabelId.shoninRouteName),
                Txt_ShoninRouteName);
            Validator.ValidateLength(

                DmsLanguage.GetText(LabelId.shoninRouteName),
                Txt_ShoninRouteName,
                254);
            sortShoninLevel();
            // In the unforced check, level 1 is always required and levels 2 to 10 only when
            // partly filled.
            for (int i = 0; i < 10; i++)
            {
                checkShoninLevelInput(i + 1, false);
            }
        }

        /// <summary>
        /// Control names and LabelId names are built from the level; Enum.Parse throws if LabelId
        /// has no shoninKbnLV or shoninUserLV entry for that number.
        /// </summary>
        private void checkShoninLevelInput(int level, bool isForceCheck)
        {
            var kbnControlName = $"Cmb_ShoninKbnLv{level}";
            var userControlName = $"Cmb_ShoninUserLv{level}";
            var userName = string.Empty;

            var kbn = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(kbnControlName, true)[0];
            var user = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(userControlName, true)[0];
            LabelId kbnLabelId = (LabelId)Enum.Parse(typeof(LabelId), $"shoninKbnLV{level}");
            LabelId userLabelId = (LabelId)Enum.Parse(typeof(LabelId), $"shoninUserLV{level}");


            // 承認区分
            if (level == 1 || isForceCheck)
            {
                Validator.ValidateRequiredSelected(
                    DmsLanguage.GetText(LabelId.shoninKbnLV1),
                    kbn
                );
                Validator.ValidateRequiredSelected(
                    DmsLanguage.GetText(LabelId.shoninUserLV1),
                    user
                );
            }
            else if (!string.IsNullOrWhiteSpace(Convert.ToString(kbn.SelectedValue))
                     || !string.IsNullOrWhiteSpace(user.Text))
            {
                Validator.ValidateRequiredSelected(
                    DmsLanguage.GetText(kbnLabelId),
                    kbn
                );
                Validator.ValidateRequiredSelected(
                    DmsLanguage.GetText(userLabelId),
                    user
                );
            }
        }

        /// <summary>
        /// Returns this level when it is empty, the given gap level after moving this level's
        /// values into it, or 0 when it is filled and no gap is known. isSwitched is true only in
        /// the move case.
        /// </summary>
        private int checkUnfilledLevel(int level, int unfilledLevel, out bool isSwitched)
        {
            var unfilledLv = 0;
            isSwitched = false;
            var kbnControlName = $"Cmb_ShoninKbnLv{level}";
            var userControlName = $"Cmb_ShoninUserLv{level}";

            var kbn = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(kbnControlName, true)[0];
            var user = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(userControlName, true)[0];

            // 未入力の場合は未入力レベルに格納
            if (string.IsNullOrWhiteSpace((string)kbn.SelectedValue)
                && string.IsNullOrWhiteSpace((string)user.SelectedValue) &&
                string.IsNullOrWhiteSpace(user.Text))
            {
                unfilledLv = level;
            }
            // 入力されている場合、格納済みのものがあれば入れ替える
            else if (unfilledLevel > 0)
            {
                var kbnControl = $"Cmb_ShoninKbnLv{unfilledLevel}";
                var userControl = $"Cmb_ShoninUserLv{unfilledLevel}";
                var targetKbn = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(kbnControl, true)[0];
                var targetUser = (DmsComboBox)this.Panel_ShoninRouteList.Controls.Find(userControl, true)[0];
                moveObjectValue(kbn, targetKbn, false);
                moveObjectValue(user, targetUser, false);
                unfilledLv = unfilledLevel;
                isSwitched = true;
            }

            return unfilledLv;
        }

        /// <summary>
        /// Compacts the levels upward. Example with levels 1 and 3 filled: level 1 returns 0; level
        /// 2 is empty and becomes the gap; level 3 is moved into 2 and cleared; the loop then
        /// resumes at level 3, now empty, which becomes the new gap. Only levels 1 and 2 end up
        /// filled.
        /// </summary>
        private void sortShoninLevel()
        {
            var unfilledLevel = 0;


            for (int i = 0; i < 10; i++)
            {
                bool isSwitched;
                var tmp = checkUnfilledLevel(i + 1, unfilledLevel, out isSwitched);
                if (isSwitched)
                {
                    // Setting i to tmp - 1 makes the loop's increment resume at the level just
                    // after the filled gap, so the level just cleared is seen again as the next
                    // gap.
                    i = tmp - 1;
                    unfilledLevel = 0;
                    continue;
                }

                // Only the first empty level found is kept as the gap; later empty levels do not
                // replace it.
                unfilledLevel = unfilledLevel == 0 ? tmp : unfilledLevel;
            }

            // Lv1のみ特別に入力チェック
            if (unfilledLevel == 1)
            {
                checkShoninLevelInput(unfilledLevel, true);
            }
        }

        /// <summary>
        /// Does nothing unless both objects have the same runtime type. For combos, SelectedValue
        /// is copied before Text so that typed text is kept. When isCopy is false the origin is
        /// cleared afterwards.
        /// </summary>
        private void moveObjectValue(object origin, object target, bool isCopy)
        {
            if (origin.GetType().Equals(target.GetType()))
            {
                if (origin is DmsTextBox)
                {
                    ((DmsTextBox)target).Text = ((DmsTextBox)origin).Text;
                    if (!isCopy)
                    {
                        ((DmsTextBox)origin).ResetText();
                    }
                }
                else if (origin is DmsComboBox)
                {
                    ((DmsComboBox)target).SelectedValue = ((DmsComboBox)origin).SelectedValue;
                    ((DmsComboBox)target).Text = ((DmsComboBox)origin).Text;
                    if (!isCopy)
                    {
                        ((DmsComboBox)origin).SelectedIndex = -1;
                        ((DmsComboBox)origin).ResetText();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the error colors on both the search boxes and every edit field, so a search check
        /// and a register check each start with no error marks.
        /// </summary>
        private void resetErrorColor()
        {
            // 検索条件のエラー色解除
            Txt_RouteName.ResetErrorColor();
            Txt_ShoninUser.ResetErrorColor();

            // 承認ルート名のエラー色解除
            Txt_ShoninRouteName.ResetErrorColor();

            // 承認区分のエラー色解除
            this.Cmb_ShoninKbnLv1.ResetErrorColor();
            this.Cmb_ShoninUserLv1.ResetErrorColor();
            this.Cmb_ShoninKbnLv2.ResetErrorColor();
            this.Cmb_ShoninUserLv2.ResetErrorColor();
            this.Cmb_ShoninKbnLv3.ResetErrorColor();
            this.Cmb_ShoninUserLv3.ResetErrorColor();
            this.Cmb_ShoninKbnLv4.ResetErrorColor();
            this.Cmb_ShoninUserLv4.ResetErrorColor();
            this.Cmb_ShoninKbnLv5.ResetErrorColor();
            this.Cmb_ShoninUserLv5.ResetErrorColor();
            this.Cmb_ShoninKbnLv6.ResetErrorColor();
            this.Cmb_ShoninUserLv6.ResetErrorColor();
            this.Cmb_ShoninKbnLv7.ResetErrorColor();
            this.Cmb_ShoninUserLv7.ResetErrorColor();
            this.Cmb_ShoninKbnLv8.ResetErrorColor();
            this.Cmb_ShoninUserLv8.ResetErrorColor();
            this.Cmb_ShoninKbnLv9.ResetErrorColor();
            this.Cmb_ShoninUserLv9.ResetErrorColor();
            this.Cmb_ShoninKbnLv10.ResetErrorColor();
            this.Cmb_ShoninUserLv10.ResetErrorColor();
        }

        /// <summary>
        /// Unbinding and removing rows first means a null or empty list leaves an empty grid
        /// instead of the earlier results.
        /// </summary>
        private void setSpread(DataTable recordList)
        {
            // データをグリッドに反映
            SheetView sheet = Spr_Result.ActiveSheet;
            sheet.DataSource = null;
            if (sheet.Rows.Count > 0) sheet.RemoveRows(0, sheet.Rows.Count);
            if (recordList != null && recordList.Rows.Count > 0)
                sheet.DataSource = recordList;
        }

        /// <summary>
        /// Only enables the first context-menu item when a menu exists; context.Items must then
        /// hold at least one entry.
        /// </summary>
        private void checkUserValidation()
        {
            if (context != null)
            {
                var copyFrom = context.Items[0];
                copyFrom.Enabled = true;
            }
        }

        /// <summary>
        /// コントロールの表示状態を設定します
        /// </summary>
        /// <param name="initFlg">初期表示フラグ</param>
        private void setEnabledControl(bool initFlg = false)
        {
            // 承認ルートIDは読み込み専用に設定
            Txt_ShoninRouteId.ReadOnly = true;
            // The route ID and the owner name are always read-only, because the code fills them
            // and they are not typed.
            Txt_ShoninRouteUserName.ReadOnly = true;

            // Read-only access turns off every level combo, the buttons, the route name and both
            // radios.
            if (isAccessReadOnly())
            {
                // 書込権限がない場合は活性 / 非活性をコントロール
                Cmb_ShoninKbnLv1.Enabled = false;
                Cmb_ShoninKbnLv2.Enabled = false;
                Cmb_ShoninKbnLv3.Enabled = false;
                Cmb_ShoninKbnLv4.Enabled = false;
                Cmb_ShoninKbnLv5.Enabled = false;
                Cmb_ShoninKbnLv6.Enabled = false;
                Cmb_ShoninKbnLv7.Enabled = false;
                Cmb_ShoninKbnLv8.Enabled = false;
                Cmb_ShoninKbnLv9.Enabled = false;
                Cmb_ShoninKbnLv10.Enabled = false;

                Cmb_ShoninUserLv1.Enabled = false;
                Cmb_ShoninUserLv2.Enabled = false;
                Cmb_ShoninUserLv3.Enabled = false;
                Cmb_ShoninUserLv4.Enabled = false;
                Cmb_ShoninUserLv5.Enabled = false;
                Cmb_ShoninUserLv6.Enabled = false;
                Cmb_ShoninUserLv7.Enabled = false;
                Cmb_ShoninUserLv8.Enabled = false;
                Cmb_ShoninUserLv9.Enabled = false;
                Cmb_ShoninUserLv10.Enabled = false;

                Btn_Clear.Enabled = false;

                Btn_Add.Enabled = false;
                Btn_Delete.Enabled = false;
                Txt_ShoninRouteName.ReadOnly = true;
                Rad_ShoninRouteKbnPrivate.Enabled = false;
                Rad_ShoninRouteKbnPublic.Enabled = false;
            }
            else
            {
                // 追加ボタンを活性
                Btn_Add.Enabled = true;

                // A first display with initFlg keeps Delete off; otherwise isAccessDeletable
                // decides it.
                if (initFlg)
                {
                    // メニューから立ち上がった場合は削除ボタン無効
                    Btn_Delete.Enabled = false;
                }
                else
                {
                    if (isAccessDeletable())
                    {
                        Btn_Delete.Enabled = true;
                    }
                    else
                    {
                        Btn_Delete.Enabled = false;
                    }
                }
            }
        }
    }

}

/*
 * Loads an approval route into the edit area when it is clicked in the route grid, and manages the
 * menu, lock and button states that go with that selection. A right click on a data cell selects
 * the whole row and shows the context menu if access is not read-only. A left click reads the
 * matching row of shoninRouteList and fills the public/private radio buttons, the id and name
 * boxes, and the ten level combo pairs through setShoninLvList. It then calls HaitaRelese on the
 * route id held in _haitaShoninRouteId and HaitaLock on the clicked route, if the user may edit
 * it. Finally it sets the add, delete and radio-button enabled states from the lock and access
 * checks.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using FarPoint.Win.Spread;
using System.Data;
using System.Windows.Forms;
namespace DrawingManagement.Window
{
    public partial class M0002_ShoninRouteMaster : DrawingManagementCommon.FormControl.DmsBaseForm
    {

        #region Eメソッド

        #region コントロールイベント
        /// <summary>
        /// 承認ルートリストクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_Result_CellClick(System.Object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The status text and error colouring are cleared on every click, so messages from an
            // earlier route do not carry over to the newly clicked one.
            this.StatusMessage = "";
            resetErrorColor();

            SheetView spr = Spr_Result.ActiveSheet;

            if (e.Button == MouseButtons.Right)
            {
                // Clicks on headers or the footer are ignored here, because only a data-cell click
                // gives e.Row as a real sheet row.
                if (!e.RowHeader && !e.ColumnHeader && !e.ColumnFooter)
                {
                    spr.ActiveRowIndex = e.Row;
                    // Passing -1 as the column and column count selects every column of the
                    // clicked row, so the context menu acts on a whole highlighted route.
                    spr.AddSelection(spr.ActiveRowIndex, -1, 1, -1);
                    // checkUserValidation runs before the read-only test, and the menu appears
                    // only when that test reports the screen is not read-only.
                    this.checkUserValidation();
                    if (this.isAccessReadOnly() == false)
                    {
                        this.context.Show(Spr_Result, e.X, e.Y);
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Only column-header clicks return, so a row-header click still loads the route of
                // that row.
                if (e.ColumnHeader) return;

                // e.Row indexes shoninRouteList directly, so the grid's row order must match the
                // DataTable's row order, or another route would be loaded.
                var row = shoninRouteList.Rows[e.Row];
                var owner_id = row["SHONIN_ROUTE_USER_ID"].ToString();

                // An owner id that is empty or whitespace marks a public route. A DBNull value
                // also gives an empty string through ToString, so it counts as public too.
                if (string.IsNullOrWhiteSpace(owner_id))
                {
                    Rad_ShoninRouteKbnPublic.Checked = true;
                }
                else
                {
                    Rad_ShoninRouteKbnPrivate.Checked = true;
                }

                Txt_ShoninRouteId.Text = row["SHONIN_ROUTE_ID"].ToString();
                Txt_ShoninRouteName.Text = row["SHONIN_ROUTE_NAME"].ToString();
                // The user id and name boxes are written only for a private route. For a public
                // route they keep whatever they held before.
                if (Rad_ShoninRouteKbnPrivate.Checked == true)
                {

                    Txt_ShoninRouteUserId.Text = row["SHONIN_ROUTE_USER_ID"].ToString();
                    Txt_ShoninRouteUserName.Text = row["SHONIN_ROUTE_USER_NAME"].ToString();
                }
                setShoninLvList(row);

                if (this.isAccessReadOnly() == false)
                {
                    // The route locked by an earlier click is released first and the field is
                    // cleared. This leaves at most one route id tracked at a time, and the field
                    // stays empty if the new route is not locked.
                    if (!string.IsNullOrWhiteSpace(this._haitaShoninRouteId))
                    {
                        this.HaitaRelese(HAITA.TBM_SHONIN_ROUTE_FLAG, new string[] { TBM_SHONIN_ROUTE.TABLE_NAME.ToString(), this._haitaShoninRouteId }, false);
                        this._haitaShoninRouteId = string.Empty;
                    }

                    var userInfo = UserInfo.GetInstance();
                    // A route is editable by any admin, or by the user whose id equals the route
                    // owner's id. For example, a non-admin "U01" gets the lock for a route owned
                    // by "U01" but not for one owned by "U02".
                    var isEditable = userInfo.AdminFlg || owner_id == userInfo.UserId;

                    if (isEditable)
                    {
                        // The clicked route's id is stored right after HaitaLock is called. The
                        // next click, the release above, then knows which route to release.
                        this.HaitaLock(HAITA.TBM_SHONIN_ROUTE_FLAG, new string[] { TBM_SHONIN_ROUTE.TABLE_NAME.ToString(), row["SHONIN_ROUTE_ID"].ToString() }, true);
                        this._haitaShoninRouteId = row["SHONIN_ROUTE_ID"].ToString();
                    }
                }
                        
                // When isHaitaEditable fails, both buttons are disabled. When it passes, each
                // button is only switched on if its access check allows it; a failed check leaves
                // that button's earlier state unchanged.
                if (this.isHaitaEditable())
                {
                    if (this.isAccessWritable())
                    {
                        Btn_Add.Enabled = true;
                    }

                    if (this.isAccessDeletable())
                    {
                        Btn_Delete.Enabled = true;
                    }
                }
                else
                {
                    Btn_Add.Enabled = false;
                    Btn_Delete.Enabled = false;
                }

                // Only admins may switch a route between public and private. For an admin on a
                // read-only screen, the radio buttons keep their earlier enabled state.
                if (UserInfo.GetInstance().AdminFlg == false)
                {
                    Rad_ShoninRouteKbnPublic.Enabled = false;
                    Rad_ShoninRouteKbnPrivate.Enabled = false;

                }
                else
                {
                    if (this.isAccessReadOnly() == false)
                    {
                        Rad_ShoninRouteKbnPublic.Enabled = true;
                        Rad_ShoninRouteKbnPrivate.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the ten levels of the route, each a kind value and a user value, into their combo
        /// boxes by SelectedValue. Column names come from the TBM_SHONIN_ROUTE members' ToString,
        /// and DBNull cells become empty strings.
        /// </summary>
        private void setShoninLvList(DataRow row)
        {
            // 各承認リストのコンボボックスに値をセット
            Cmb_ShoninKbnLv1.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV1.ToString()].ToString();
            Cmb_ShoninUserLv1.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV1.ToString()].ToString();
            Cmb_ShoninKbnLv2.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV2.ToString()].ToString();
            Cmb_ShoninUserLv2.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV2.ToString()].ToString();
            Cmb_ShoninKbnLv3.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV3.ToString()].ToString();
            Cmb_ShoninUserLv3.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV3.ToString()].ToString();
            Cmb_ShoninKbnLv4.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV4.ToString()].ToString();
            Cmb_ShoninUserLv4.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV4.ToString()].ToString();
            Cmb_ShoninKbnLv5.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV5.ToString()].ToString();
            Cmb_ShoninUserLv5.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV5.ToString()].ToString();
            Cmb_ShoninKbnLv6.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV6.ToString()].ToString();
            Cmb_ShoninUserLv6.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV6.ToString()].ToString();
            Cmb_ShoninKbnLv7.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV7.ToString()].ToString();
            Cmb_ShoninUserLv7.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV7.ToString()].ToString();
            Cmb_ShoninKbnLv8.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV8.ToString()].ToString();
            Cmb_ShoninUserLv8.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV8.ToString()].ToString();
            Cmb_ShoninKbnLv9.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV9.ToString()].ToString();
            Cmb_ShoninUserLv9.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV9.ToString()].ToString();
            Cmb_ShoninKbnLv10.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_KBN_LV10.ToString()].ToString();
            Cmb_ShoninUserLv10.SelectedValue = row[TBM_SHONIN_ROUTE.SHONIN_ROUTE_USER_LV10.ToString()].ToString();
        }
        /// <summary>
        /// 承認区分1 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分2 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv2_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分3 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv3_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分4 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv4_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分5 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv5_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分6 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv6_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分7 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv7_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分8 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv8_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分9 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv9_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 承認区分10 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Cmb_ShoninKbnLv10_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        #endregion
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer, and only
            // when the components container exists. The base form's Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Defines the form's index tables (grid column positions, label IDs, request parameter IDs and
 * list setting positions) and handles form load and the public/private route toggle. Loading
 * initializes the controls and enables them only when initialization reports success. Choosing
 * public empties the route owner fields, and choosing private fills them with the signed-in user.
 * Each handler catches any exception and reports it through DmsSendException with the current user
 * ID and the form name.
 */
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
            /// Grid columns of the list (after route ID, name and kind at 0-2): the owner name at 3,
            /// then an approver name and approval type pair for each of levels 1 to 10, so level n
            /// sits at columns 2n+2 and 2n+3 (level 3 is columns 8 and 9).
            /// </summary>
            SHONIN_ROUTE_USER_NAME = 3,
            /// <summary>
            /// Values rise by one from 3, so the last member, SHONIN_KBN_NAME_LV10, is column 23;
            /// adding or removing a member shifts every later column.
            /// </summary>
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
            /// <summary>
            /// Members take implicit values from 0 in this order, so RouteName is 0 and copy is 14;
            /// inserting a member changes every later ID.
            /// </summary>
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
            /// <summary>
            /// Implicit values from 0 apply here too, so ShoninKbnList is 3 and FolderRelationList
            /// is 11; reordering changes the ID of each later parameter.
            /// </summary>
            MessegeId,  //メッセージID
            MessegeArgs, //メッセージ引数
            ProcName,   //処理名
            ShoninKbnList,
            UserList,
            ShoninRouteList,
            GetHaitaFlg,
            FolderList,
            AdminFlg,
            ShoninRouteId,
            ShoninRouteName,
            FolderRelationList
        }

        /// <summary>
        /// Positions 0 to 3 of one list setting entry, from LIST_KOMOKU_NAME at 0 to LIST_VISIBLE
        /// at 3.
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
            // The whole body is guarded because an exception escaping an async void handler cannot
            // be caught by its caller and would go to the UI thread's unhandled-exception path.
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
                // The exception is reported but not rethrown, so the load handler ends quietly
                // after a failure.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }


        private async void rad_ShoninRouteKbnPublic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged also fires when the button turns off, so this test limits the
                // clearing to the moment public becomes selected.
                if (Rad_ShoninRouteKbnPublic.Checked)
                {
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
                // Runs only when private becomes selected and makes the signed-in user the route
                // owner, overwriting whatever owner the fields held.
                if (Rad_ShoninRouteKbnPrivate.Checked)
                {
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

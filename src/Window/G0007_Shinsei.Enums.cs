using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using System;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0007_稟議申請画面
    /// </summary>
    public partial class G0007_Shinsei : DmsBaseForm
	{
		/// <summary>
        /// パラメータ
        /// </summary>
        protected enum PARAMETERS
		{
            /// <summary>
            /// 申請ID
            /// </summary>
            REQUEST_ID,
            /// <summary>
            /// 申請者
            /// </summary>
            REQUEST_USER,
            /// <summary>
            /// 申請者名
            /// </summary>
            REQUEST_USER_NAME,
            /// <summary>
            /// 申請日時
            /// </summary>
            REQUEST_DATE,
            /// <summary>
            /// 承認ルートID
            /// </summary>
            SHONIN_ROUTE_ID,
            /// <summary>
            /// 承認ルート名
            /// </summary>
            SHONIN_ROUTE_NAME,
            /// <summary>
            /// 承認ルートアカウントID
            /// </summary>
            SHONIN_ROUTE_USER_ID,
            /// <summary>
            /// 承認コメント
            /// </summary>
            SHONIN_COMMENT,
            /// <summary>
            /// 稟議レベル1アカウントID
            /// </summary>
            SHONIN_USER_ID_LV1,
            /// <summary>
            /// 稟議レベル1区分ID
            /// </summary>
            SHONIN_KBN_ID_LV1,
            /// <summary>
            /// 稟議レベル1ステータス
            /// </summary>
            STATUS_LV1,
            /// <summary>
            /// 稟議レベル1コメント
            /// </summary>
            SHONIN_COMMENT_LV1,
            /// <summary>
            /// 稟議レベル1稟議時刻
            /// </summary>
            SHONIN_TIME_LV1,
            /// <summary>
            /// 稟議レベル2アカウントID
            /// </summary>
            SHONIN_USER_ID_LV2,
            /// <summary>
            /// 稟議レベル2区分ID
            /// </summary>
            SHONIN_KBN_ID_LV2,
            /// <summary>
            /// 稟議レベル2ステータス
            /// </summary>
            STATUS_LV2,
            /// <summary>
            /// 稟議レベル2コメント
            /// </summary>
            SHONIN_COMMENT_LV2,
            /// <summary>
            /// 稟議レベル2稟議時刻
            /// </summary>
            SHONIN_TIME_LV2,
            /// <summary>
            /// 稟議レベル3アカウントID
            /// </summary>
            SHONIN_USER_ID_LV3,
            /// <summary>
            /// 稟議レベル3区分ID
            /// </summary>
            SHONIN_KBN_ID_LV3,
            /// <summary>
            /// 稟議レベル3ステータス
            /// </summary>
            STATUS_LV3,
            /// <summary>
            /// 稟議レベル3コメント
            /// </summary>
            SHONIN_COMMENT_LV3,
            /// <summary>
            /// 稟議レベル3稟議時刻
            /// </summary>
            SHONIN_TIME_LV3,
            /// <summary>
            /// 稟議レベル4アカウントID
            /// </summary>
            SHONIN_USER_ID_LV4,
            /// <summary>
            /// 稟議レベル4区分ID
            /// </summary>
            SHONIN_KBN_ID_LV4,
            /// <summary>
            /// 稟議レベル4ステータス
            /// </summary>
            STATUS_LV4,
            /// <summary>
            /// 稟議レベル4コメント
            /// </summary>
            SHONIN_COMMENT_LV4,
            /// <summary>
            /// 稟議レベル4稟議時刻
            /// </summary>
            SHONIN_TIME_LV4,
            /// <summary>
            /// 稟議レベル5アカウントID
            /// </summary>
            SHONIN_USER_ID_LV5,
            /// <summary>
            /// 稟議レベル5区分ID
            /// </summary>
            SHONIN_KBN_ID_LV5,
            /// <summary>
            /// 稟議レベル5ステータス
            /// </summary>
            STATUS_LV5,
            /// <summary>
            /// 稟議レベル5コメント
            /// </summary>
            SHONIN_COMMENT_LV5,
            /// <summary>
            /// 稟議レベル5稟議時刻
            /// </summary>
            SHONIN_TIME_LV5,
            /// <summary>
            /// 稟議レベル6アカウントID
            /// </summary>
            SHONIN_USER_ID_LV6,
            /// <summary>
            /// 稟議レベル6区分ID
            /// </summary>
            SHONIN_KBN_ID_LV6,
            /// <summary>
            /// 稟議レベル6ステータス
            /// </summary>
            STATUS_LV6,
            /// <summary>
            /// 稟議レベル6コメント
            /// </summary>
            SHONIN_COMMENT_LV6,
            /// <summary>
            /// 稟議レベル6稟議時刻
            /// </summary>
            SHONIN_TIME_LV6,
            /// <summary>
            /// 稟議レベル7アカウントID
            /// </summary>
            SHONIN_USER_ID_LV7,
            /// <summary>
            /// 稟議レベル7区分ID
            /// </summary>
            SHONIN_KBN_ID_LV7,
            /// <summary>
            /// 稟議レベル7ステータス
            /// </summary>
            STATUS_LV7,
            /// <summary>
            /// 稟議レベル7コメント
            /// </summary>
            SHONIN_COMMENT_LV7,
            /// <summary>
            /// 稟議レベル7稟議時刻
            /// </summary>
            SHONIN_TIME_LV7,
            /// <summary>
            /// 稟議レベル8アカウントID
            /// </summary>
            SHONIN_USER_ID_LV8,
            /// <summary>
            /// 稟議レベル8区分ID
            /// </summary>
            SHONIN_KBN_ID_LV8,
            /// <summary>
            /// 稟議レベル8ステータス
            /// </summary>
            STATUS_LV8,
            /// <summary>
            /// 稟議レベル8コメント
            /// </summary>
            SHONIN_COMMENT_LV8,
            /// <summary>
            /// 稟議レベル8稟議時刻
            /// </summary>
            SHONIN_TIME_LV8,
            /// <summary>
            /// 稟議レベル9アカウントID
            /// </summary>
            SHONIN_USER_ID_LV9,
            /// <summary>
            /// 稟議レベル9区分ID
            /// </summary>
            SHONIN_KBN_ID_LV9,
            /// <summary>
            /// 稟議レベル9ステータス
            /// </summary>
            STATUS_LV9,
            /// <summary>
            /// 稟議レベル9コメント
            /// </summary>
            SHONIN_COMMENT_LV9,
            /// <summary>
            /// 稟議レベル9稟議時刻
            /// </summary>
            SHONIN_TIME_LV9,
            /// <summary>
            /// 稟議レベル10アカウントID
            /// </summary>
            SHONIN_USER_ID_LV10,
            /// <summary>
            /// 稟議レベル10区分ID
            /// </summary>
            SHONIN_KBN_ID_LV10,
            /// <summary>
            /// 稟議レベル10ステータス
            /// </summary>
            STATUS_LV10,
            /// <summary>
            /// 稟議レベル10コメント
            /// </summary>
            SHONIN_COMMENT_LV10,
            /// <summary>
            /// 稟議レベル10稟議時刻
            /// </summary>
            SHONIN_TIME_LV10,
            /// <summary>
            /// 更新かどうか
            /// </summary>
            IS_UPDATE,
            /// <summary>
            /// 稟議依頼レベル
            /// </summary>
            SHONIN_LEVEL,
            /// <summary>
            /// ステータス
            /// </summary>
            STATUS,
            /// <summary>
            /// データID
            /// </summary>
            RECORD_ID,
            /// <summary>
            /// データID一覧
            /// </summary>
            RECORD_ID_LIST,
            /// <summary>
            /// アカウントID
            /// </summary>
            USER_ID,
            /// <summary>
            /// アカウント名
            /// </summary>
            USER_NAME,
            /// <summary>
            /// データ追加
            /// </summary>
            COPY_FLG
        }
        /// <summary>
        /// 情報取得系ワード
        /// </summary>
        protected enum JSON
		{
            /// <summary>データ取得の戻りid </summary>
            KbnMstList,
            /// <summary>データ取得の戻りid </summary>
            RequestId,
            /// <summary>データ取得の戻りid </summary>
            ShininRouteID,
            /// <summary>データ取得の戻りid </summary>
            ShoninComment,
            /// <summary>データ取得の戻りid </summary>
            ShoninRouteList,
            /// <summary>データ取得の戻りid </summary>
            ShoninStatus,
            /// <summary>データ取得の戻りid </summary>
            RecordListHeader,
            /// <summary>データ取得の戻りid </summary>
            RecordListData,
            /// <summary>データ取得の戻りid </summary>
            UserList,
            /// <summary>項目情報</summary>
            ColumnsInfoList,
            /// <summary>状態</summary>
            HaitaList,
            /// <summary>状態</summary>
            ErrorList,
        }
        /// <summary>
        /// NEW is for a request that has not been submitted yet, and UPDATE is for editing an
        /// existing one.
        /// </summary>
        protected enum MODE
		{
            NEW,
            UPDATE
        }
        /// <summary>
        /// 帳票種類
        /// </summary>
        private enum listConfIdx
		{
            /// <summary>項目名</summary>
            LIST_KOMOKU_NAME,
            /// <summary>項目ID</summary>
            LIST_KOMOKU_ID,
            /// <summary>横幅</summary>
            LIST_WIDTH,
            /// <summary>表示・非表示</summary>
            LIST_VISIBLE
        }
        /// <summary>
        /// Runs after the window has already closed, so nothing here can cancel the close. Because
        /// the handler is async void, any exception it does not catch cannot be observed by the
        /// caller, so every step stays inside the try block.
        /// </summary>
        private async void G0007_Shinsei_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Locks are released only when this window acquired some. A null or empty list
				// means nothing was locked, so no unlock request is sent.
				if (haitaList != null && haitaList.Count > 0)
				{
					// The screen ID is passed as the description text of GamenId, so the release
					// is made under the same screen key that took the locks. The whole list is
					// released in a single call.
					DmsHaita.UnLock(EnumUtility.GetDescription(GamenId), haitaList);
				}
				// The main window's folder is reloaded only when this window set isRefresh. A
				// close without a change skips the reload and the server round trip it would cost.
				if (isRefresh)
				{
					// Owner is checked first and OwnerForm is the fallback. This covers a window
					// that was opened without an owner being assigned.
					System.Windows.Forms.Form form = base.Owner ?? OwnerForm;
					// The cast uses as, so an owner that is not G0002_Main gives null instead of
					// throwing. In that case the refresh is skipped.
					G0002_Main g0002_Main = form as G0002_Main;
					if (g0002_Main != null)
					{
						// Only the "my requests" folder is refreshed, because that is the folder a
						// submitted request shows up in.
						g0002_Main.Refresh(DmsCommonConstValue.FOLDER_TYPE.MY_SHINSEI);
					}
				}
			}
			catch (Exception ex)
			{
				// The error is sent to the server together with the current user ID and this
				// form's Name, and the close continues without showing anything to the user. If
				// the unlock call throws, the refresh step is skipped for this close. Any
				// exception thrown while sending the report is not caught here.
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
			}
		}
	}
}

/*
 * Holds the enums the property form uses for screen modes, list kinds, list-setting indexes, sort
 * kinds, column keys and JSON key names, plus the handlers for tab switching and the checkout,
 * check-in, checkout-cancel, save and edit-end buttons. Every handler is async void and wraps its
 * work in try/catch, so no caller awaits it and the catch is the only place a failure is handled;
 * each failure is passed to DmsSendException.doAsync with the current user ID and this form's
 * Name. The handlers share form state such as currentTabName, isGetRirekiComp, _recordIdList,
 * userCheckoutList, propertiesListOrigin and isUpdated. After a checkout is cancelled or editing
 * ends, the form goes back to GAMEN.READ and then re-initialises its controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;


namespace DrawingManagement.Window
{
    /// <summary>
    /// ファイル属性(図面DB)のフォーム処理クラス
    /// </summary>
    public partial class G0004_Property : DmsBaseForm
    {

        /// <summary>
        /// ファイル属性を開いているときの動作モード
        /// </summary>
        protected enum GAMEN
        {
            /// <summary>
            /// 参照モード
            /// </summary>
            READ,
            /// <summary>
            /// 書込モード
            /// </summary>
            WRITE,
            /// <summary>
            /// 新規登録モード
            /// </summary>
            REGISTER,
            /// <summary>
            /// 編集モード
            /// </summary>
            EDIT
        }

        /// <summary>
        /// 一覧の種類
        /// </summary>
        public enum LIST_TYPE
        {
            /// <summary>
            /// 申請ファイル
            /// </summary>
            FILE_MAIN,
            /// <summary>
            /// 関連ファイル
            /// </summary>
            FILE_RELATED,
            /// <summary>
            /// 履歴
            /// </summary>
            RIREKI,
            /// <summary>
            /// 属性グループ
            /// </summary>
            ZOKUSEI_GROUP
        }

        /// <summary>
        /// 一覧設定のインデックス
        /// </summary>
        public enum listConfIdx
        {
            /// <summary>項目名</summary>
            LIST_KOMOKU_NAME,
            /// <summary>項目ID</summary>
            LIST_KOMOKU_ID,
            /// <summary>表示の幅</summary>
            LIST_WIDTH,
            /// <summary>リストタイプ</summary>
            LIST_TYPE,
            /// <summary>列タイプ</summary>
            LIST_COL_TYPE,
            /// <summary>ボタン名</summary>
            COL_BUTTON_NAME
        }

        /// <summary>
        /// 並び替え区分
        /// </summary>
        private enum SORT_KUBUN
        {
            /// <summary>
            /// 属性一覧
            /// </summary>
            KOMOKU,
            /// <summary>
            /// ファイル一覧
            /// </summary>
            FILE,
        }

        /// <summary>
        /// ファイル属性(図面DB)のコラム名
        /// </summary>
        protected enum COLUMNS
        {
            /// <summary>更新日</summary>
            RIREKI_DATE,
            /// <summary>改訂記号 (表示用)</summary>
            KAITEI_NO_DISP,
            /// <summary>担当者名</summary>
            TANTO_USER,
            /// <summary>処理内容</summary>
            PROC_NAIYO,
            /// <summary>コメント</summary>
            USER_COMMENT,
            /// <summary>項目一覧</summary>
            KOMOKU_LIST,
            /// <summary>属性項目一覧</summary>
            ZOKUSEI_KOMOKU_LIST,
            /// <summary>関連ファイル一覧</summary>
            KANREN_FILE_LIST,
            /// <summary>候補リスト</summary>
            SELECT_LIST,
            /// <summary>採番リスト</summary>
            SAIBAN_LIST,
            /// <summary>変更状態</summary>
            UPD_STATUS,
            /// <summary>並び順１</summary>
            SORT_KEY,
            /// <summary>並び順２</summary>
            SORT_NO,
            /// <summary>削除フラグ</summary>
            DEL_FLG,
            /// <summary>更新フラグ</summary>
            UPD_FLG,
            /// <summary>変更フラグ</summary>
            MOD_FLG,
            /// <summary>属性グループ名</summary>
            ZOKUSEI_GROUP_NAME,
            /// <summary>属性項目名</summary>
            ZOKUSEI_KOMOKU_NAME,
            /// <summary>作成者名</summary>
            FILE_MAKE_USER_NAME,
            /// <summary>更新者名</summary>
            FILE_UPD_USER_NAME,
            /// <summary>ローカルファイルパス</summary>
            LOCAL_PATH,
            /// <summary>読取専用フラグ</summary>
            IS_READ_ONLY_MODE,
            /// <summary>採番日付</summary>
            SAIBAN_DATE,
            /// <summary>ファイル名（表示用）</summary>
            FILE_NAME_DISP,
            /// <summary>採番者名</summary>
            SAIBAN_USER_NAME,
            /// <summary>チェックイン日時</summary>
            CHECKIN_DATE,
            /// <summary>チェックイン者名</summary>
            CHECKIN_USER_NAME,
            /// <summary>属性値</summary>
            ZOKUSEI_VALUE,
            /// <summary>一括</summary>
            LUMP,
        }

        /// <summary>
        /// JSON のキー名
        /// </summary>
        protected enum JSON
        { 
            /// <summary>
            /// 記録ID一覧
            /// </summary>
            RecordIdList, 
            
            /// <summary>
            /// 重複一覧
            /// </summary>
            DuplicatedList, 
            
            /// <summary>
            /// ファイル一覧
            /// </summary>
            FileList, 
            
            /// <summary>
            /// 改訂No一覧
            /// </summary>
            KaiteiNoList, 
            
            /// <summary>
            /// 履歴改訂No一覧
            /// </summary>
            RirekiKaiteiNoList, 
            
            /// <summary>
            /// 新規登録モードフラグ
            /// </summary>
            RegisterModeFlg, 
            
            /// <summary>
            /// 検索区分
            /// </summary>
            SearchType, 

            /// <summary>
            /// 属性グループID
            /// </summary>
            ZokuseiGroupId,
            /// <summary>
            /// 記録ID
            /// </summary>
            RecordId, 
            
            /// <summary>
            /// 履歴No
            /// </summary>
            RirekiNo,
            
            /// <summary>
            /// 改訂No
            /// </summary>
            KaiteiNo, 

            /// <summary>
            /// フォルダID
            /// </summary>
            FolderId,
            
            /// <summary>
            /// チェックインフラグ
            /// </summary>
            CheckInFlg,

            /// <summary>
            /// 値区分（メイン）一覧
            /// </summary>
            ValueKbnMainList,

            /// <summary>
            /// 値区分（関連）一覧
            /// </summary>
            ValueKbnKanrenList,

            /// <summary>
            /// 属性グループ一覧
            /// </summary>
            ZokuseiGroupList,

            /// <summary>
            /// 属性一覧
            /// </summary>
            PropertiesList, 
            
            /// <summary>
            /// 属性
            /// </summary>
            Property,

            /// <summary>
            /// 項目
            /// </summary>
            Komoku, 
            
            /// <summary>
            /// 記録履歴
            /// </summary>
            RecordRireki,

            /// <summary>
            /// 再読込対象の記録
            /// </summary>
            RefreshRecords,
            
            /// <summary>
            /// 承認
            /// </summary>
            Shonin,
            
            /// <summary>
            /// チェックイン
            /// </summary>
            CheckIn,

            /// <summary>
            /// 更新
            /// </summary>
            Update,
            
            /// <summary>
            /// システム日時
            /// </summary>
            Sysdate, 

            /// <summary>
            /// エラーの記録
            /// </summary>
            ErrorRecords,

            /// <summary>
            /// ユーザーID
            /// </summary>
            UserId,

            /// <summary>
            /// ユーザー名
            /// </summary>
            UserName,

            /// <summary>
            /// 属性履歴の作成有無
            /// </summary>
            CreatePropRireki
        }

        /// <summary>
        /// 選択されたタブに応じて表示内容を切り替える
        /// </summary>
        private async void changeSelectedTab()
        {
            // Any exception below, including a too-short tab name, ends up in the catch instead of
            // escaping the event handler.
            try
            {
                TabPage tab = Tab_Property.SelectedTab;
                // With no tab selected the method returns early, and currentTabName keeps its
                // previous value.
                if (tab == null)
                {
                    return;
                }
                // currentTabName is recorded before any branch, so it is updated even for the tabs
                // that return right away.
                currentTabName = tab.Name;
                // Substring(5) drops the first five characters of the tab name, so a 9-character
                // name leaves its last 4. A name shorter than five characters throws
                // ArgumentOutOfRangeException, which the catch reports.
                string tabKind = tab.Name.Substring(5);
                // The checks are ordinal and case-sensitive, and "File" is tested first, so a kind
                // containing both "File" and "Rireki" takes this branch and does nothing more.
                if (tabKind.Contains("File"))
                {
                    return;
                }
                if (tabKind.Contains("Rireki"))
                {
                    // searchRireki runs only while isGetRirekiComp is false; this method never
                    // sets that flag, so later tab switches search again unless it is set
                    // elsewhere.
                    if (!isGetRirekiComp)
                    {
                        searchRireki(false);
                    }
                    return;
                }
                // Any tab whose kind contains neither "File" nor "Rireki" is passed whole to
                // setZokuseiInputControls.
                setZokuseiInputControls(tab);
            }
            catch (Exception ex)
            {
                // The report is awaited inside the catch, so the handler finishes only after the
                // exception has been sent.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// チェックアウト
        /// </summary>
        private async void btnCheckout_Click(object sender, EventArgs e)
        {
            try
            {
                // The form itself, the record IDs held in _recordIdList and the flag true are
                // passed to ProcCheckout, and its result is not used here.
                DmsCommand.GetInstance().ProcCheckout(this, _recordIdList, true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 保存してチェックイン
        /// </summary>
        private async void btnCheckin_Click(object sender, EventArgs e)
        {
            try
            {
                // The true argument is the only difference from btnSave_Click, which passes false
                // to the same method.
                saveProperties(true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// チェックアウトの取消
        /// </summary>
        private async void btnCheckoutCancel_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> changedRecords;
                // When getRecordChanges returns false, the handler stops without showing a message
                // or changing the mode.
                if (!getRecordChanges(out changedRecords))
                {
                    return;
                }
                // A non-empty list of changed records blocks the cancel: ProcCheckoutCancel is
                // never called and the mode is left as it is.
                if (changedRecords.Count > 0)
                {
                    DMSMessageBox.ShowMessage("E0114");
                    // Only the records named in changedRecords are passed for refreshing, after
                    // the E0114 message has been shown.
                    refreshCommitedRecordList(changedRecords);
                    return;
                }
                // userCheckoutList is copied to an array for the call, and the follow-up steps run
                // only when ProcCheckoutCancel returns true.
                if (DmsCommand.GetInstance().ProcCheckoutCancel(this, userCheckoutList.ToArray(), true))
                {
                    // isUpdated is set before the screen is reset, and only on a successful
                    // cancel.
                    isUpdated = true;
                    // The mode is switched to READ before initControl runs, so the controls are
                    // rebuilt under the read mode.
                    setGamenMode(GAMEN.READ);
                    initControl(true);
                }
            }
            catch (Exception ex)
            {
                // This catch also covers exceptions from the E0114 message and from the refresh
                // call.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Save and check-in both go through saveProperties, and the only difference is the
            // boolean argument.
            try
            {
                // The false argument keeps this path from doing the check-in that btnCheckin_Click
                // asks for with true.
                saveProperties(false);
            }
            catch (Exception ex)
            {
                // A failure inside saveProperties is reported here, and the form's mode stays
                // unchanged.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 保存して編集を終了する
        /// </summary>
        private async void btnEditEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving comes first; if it throws, none of the locks below are released and the
                // mode stays unchanged.
                saveProperties(false);
                // One release call is made per row of propertiesListOrigin, each with a
                // one-element array; an empty table makes no calls.
                foreach (DataRow row in propertiesListOrigin.Rows)
                {
                    // A DBNull RECORD_ID turns into an empty string through ToString, and that
                    // string is still passed to HaitaRelese.
                    HaitaRelese(HAITA.PROPERTY_EDIT, new string[] { row["RECORD_ID"].ToString() }, false);
                }
                // The return value of isHaitaEditable is discarded, so it cannot stop the steps
                // that follow.
                isHaitaEditable();
                // Unlike the checkout-cancel path, this one also calls isHaitaEditable and
                // setControl around the switch to READ.
                setGamenMode(GAMEN.READ);
                setControl();
                // initControl(true) runs last, after the mode and setControl have been applied.
                initControl(true);
            }
            catch (Exception ex)
            {
                // An exception thrown partway through leaves any remaining rows unreleased and
                // skips the mode switch.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

    }
}

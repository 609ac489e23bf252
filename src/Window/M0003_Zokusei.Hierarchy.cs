/*
 * Handles three attribute-hierarchy actions on this form: choosing a group in Lst_Group,
 * previewing the hierarchy and inserting it. Each handler builds a DmsWebRequest, sets the common
 * parameters and then those for its processing type, posts it, and passes the result either to a
 * completion routine or to doRequestFailProc. Every exception is sent to DmsSendException with the
 * current user ID and the form name, so none escapes the async void handlers. The isEventStop flag
 * shared across the form can stop the group-selection handler.
 */
using DrawingManagement.Data;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System;

namespace DrawingManagement.Window
{
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>リクエスト共通項目</summary>
        protected enum COMMON_REQ_PARAMS
        {
            /// <summary>処理タイプ</summary>
            ProcType,
            /// <summary>仮登録フラグ</summary>
            IS_TEMP
        }
        /// <summary>レスポンスデータ用項目</summary>
        protected enum LOAD_RES_PARAMS
        {
            /// <summary>属性グループリスト</summary>
            GroupList,
            /// <summary>属性グループ名</summary>
            GroupName,
            /// <summary>改定Noリスト</summary>
            KaiteiNoList,
            /// <summary>承認状態</summary>
            ShoninFlgInfo
        }
        /// <summary>保存リクエスト用項目</summary>
        protected enum SAVE_REQ_PARAMS
        {
            /// <summary>属性グループリスト</summary>
            ZokuseiGroupList,
            /// <summary>属性グループ名リスト</summary>
            ZokuseiGroupNameList,
            /// <summary>設定リスト</summary>
            ZokuseiSetList,
            /// <summary>選択リスト</summary>
            ZokuseiSelectList,
            /// <summary>前回設定値</summary>
            LastSelectValue,
            /// <summary>前回設定</summary>
            LastSet
        }
        /// <summary>コンボボックス用レスポンスデータ用項目</summary>
        protected enum SEARCH_RES_PARAMS
        {
            /// <summary>属性グループ名</summary>
            GroupName,
            /// <summary>選択データ</summary>
            SelectedData,
            /// <summary>選択可能データ</summary>
            SelectableData,
            /// <summary>階層グループデータ</summary>
            KaisoGroupData,
            /// <summary>階層項目データ</summary>
            KaisoKomokuData,
            /// <summary>項目属性データ</summary>
            KomokuType,
            /// <summary>項目選択データ</summary>
            KomokuSelect,
        }
        /// <summary>
        /// 変更管理機能画面リストボックスの設定項目用
        /// </summary>
        public enum listConfIdx
        {
            /// <summary>LIST項目ID</summary>
            LIST_LABEL_ID = 0,
            /// <summary>DATA項目ID</summary>
            LIST_BIND_ID = 1,
            /// <summary>幅</summary>
            LIST_WIDTH = 2,
            /// <summary>表示可ｆ</summary>
            LIST_VISIBLE = 3
        }

        /// <summary>
        /// Asks the server for the hierarchy data of the selected group when at least one item is
        /// selected. With nothing selected it clears the target hierarchy items locally and sends
        /// no request. The sender is passed on so that the parameter and completion routines know
        /// which list raised the event.
        /// </summary>
        private async void Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When isEventStop is set, the selection change is ignored, so no request is sent.
                if (this.isEventStop) { return; }

                if (this.Lst_Group.SelectedItems.Count > 0)
                {
                    using DmsWebRequest request = new DmsWebRequest(this);
                    var procType = PROC_TYPE_SEARCH_GROUP_KAISO;

                    // Common parameters go onto the request first, then the ones for
                    // PROC_TYPE_SEARCH_GROUP_KAISO and the sender.
                    this.setCommonWebRequestParameters(request, procType);
                    this.setCustomWebRequestParameters(request, procType, sender);
                    var doPostResult = request.DoPostAsync(true, "");

                    // Reading Result waits until the post has finished. A false result skips both
                    // the completion and the failure routines, so nothing else happens.
                    if (doPostResult.Result)
                    {
                        // failType is used only when the check fails, where it is passed to
                        // doRequestFailProc.
                        if (this.checkRequestSuccess(request, procType, out int failType))
                        {
                            this.doRequestCompProcSelectedKaisoGroupChanged(request, sender);
                        }
                        else
                        {
                            this.doRequestFailProc(request, procType, failType);
                        }
                    }
                }
                else
                {
                    // The request is skipped because there is no selection to search for.
                    this.clearTargetKaisoKomoku(sender);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported instead of being rethrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// Btn押下時プレビュースプレッドにシートを追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Kaiso_Preview_Click(object sender, EventArgs e)
        {
            try
            {
                // Error colouring from an earlier attempt is reset before ValidateKaiso runs.
                this.resetErrorColor();
                this.ValidateKaiso();

                using DmsWebRequest request = new DmsWebRequest(this);
                // The preview uses its own processing type, so the custom parameters and the
                // success check follow the preview path.
                var procType = PROC_TYPE_SEARCH_KAISO_PREVIEW;

                this.setCommonWebRequestParameters(request, procType);
                this.setCustomWebRequestParameters(request, procType);
                var doPostResult = request.DoPostAsync(true, "");

                // The post is awaited, so the handler yields until it finishes. A false result
                // ends the handler without completion or failure handling.
                if (await doPostResult)
                {
                    if (this.checkRequestSuccess(request, procType, out int failType))
                    {
                        // On success the response is passed on to build the preview.
                        this.doRequestCompProcPreviewKaiso(request);
                    }
                    else
                    {
                        this.doRequestFailProc(request, procType, failType);
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Works like the preview handler: reset colours, validate, then post. It uses
        /// PROC_TYPE_INSERT_KAISO and hands a successful response to
        /// doRequestCompInsertZokuseiKaiso.
        /// </summary>
        private async void Btn_Kaiso_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                this.resetErrorColor();
                this.ValidateKaiso();

                using DmsWebRequest request = new DmsWebRequest(this);
                var procType = PROC_TYPE_INSERT_KAISO;

                this.setCommonWebRequestParameters(request, procType);
                this.setCustomWebRequestParameters(request, procType);
                var doPostResult = request.DoPostAsync(true, "");

                // A false post result skips both success and failure handling.
                if (await doPostResult)
                {
                    if (this.checkRequestSuccess(request, procType, out int failType))
                    {
                        this.doRequestCompInsertZokuseiKaiso(request);
                    }
                    else
                    {
                        this.doRequestFailProc(request, procType, failType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, posting or completion all end here and are reported
                // with the user ID and form name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}

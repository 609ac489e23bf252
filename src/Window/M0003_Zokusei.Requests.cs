/*
 * Builds, sends the parameters of and interprets the results of the web requests behind the
 * attribute master screen, and reads the current selection of its list views. Each getter reads
 * one cell of the first selected row, finding the column by a key equal to an enum member's name.
 * setCommonWebRequestParameters and setCustomWebRequestParameters fill a DmsWebRequest from the
 * process type string and the controls. checkRequestSuccess then classifies the response and
 * passes an error class to doRequestFailProc, which either colours group name cells or throws
 * LogicException. The doRequestComp* methods refresh the screen after success, and the update ones
 * set isChange, which the FormClosing handler checks before letting the form close.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Velmeren.Common.Exception;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Validation;
using DrawingManagement.Data;

namespace DrawingManagement.Window
{
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>
        /// 単位.小数の値を取得する
        /// </summary>
        /// <returns>単位.小数</returns>
        protected string getSelected_LengthDec()
        {
            // Finds the column whose key is the LENGTH_DEC name and returns that cell of the first
            // selected row as text. With no selection, indexing SelectedItems[0] throws. If no
            // column has that key, the Columns lookup yields null and reading Index throws.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.LENGTH_DEC.ToString()].Index].Text;
        }

        /// <summary>
        /// 属性項目選択値リストの検査関分類IDを取得する
        /// </summary>
        protected string getSelected_ValueSupport1()
        {
            // Reads Lst_Selected through a column keyed by the TBM_KUBUN VALUE1_SUPPORT name
            // rather than a TBM_ZOKUSEI_KOMOKU name, so Lst_Selected must carry a column with that
            // key.
            return Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_KUBUN.VALUE1_SUPPORT.ToString()].Index].Text;
        }

        #region 選択可能属性項目一覧リスト・項目選択値リストの値を取得
        /// <summary>
        /// 属性項目IDの値を取得する
        /// </summary>
        /// <returns>属性項目ID</returns>
        protected string getSelectable_KomokuId()
        {
            // Same lookup pattern as the Lst_Selected getters but on Lst_Selectable.
            // setCustomWebRequestParameters uses this ID for the KOMOKU_ID of an attribute set
            // insert, so a row must be selected in Lst_Selectable first.
            return Lst_Selectable.SelectedItems[0].SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_SET.KOMOKU_ID.ToString()].Index].Text;
        }

        /// <summary>
        /// システム固定フラグの値を取得する
        /// </summary>
        /// <returns>システム固定フラグ</returns>
        protected string getSelectable_SystemFixFlg()
        {
            // The flag comes back as the raw cell text; nothing here converts it or checks its
            // value.
            return Lst_Selectable.SelectedItems[0].SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_SET.SYSTEM_FIX_FLG.ToString()].Index].Text;
        }

        /// <summary>
        /// 入力形式の値を取得する
        /// </summary>
        /// <returns>入力形式</returns>
        protected string getSelectable_InputType()
        {
            // In an attribute set insert, this text is compared with the numeric value of
            // INPUT_SAIBAN written as a string, so the column must hold the number rather than a
            // display name.
            return Lst_Selectable.SelectedItems[0].SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].Index].Text;
        }
        #endregion

        #region 項目選択値リストの値を取得
        /// <summary>
        /// 項目選択値IDの値を取得する
        /// </summary>
        /// <returns>項目選択値ID</returns>
        protected string getSelectValue_SelectId()
        {
            // Lst_SelectValue getters: update and delete of a selection value send this ID, so
            // those operations require a selected value row.
            return Lst_SelectValue.SelectedItems[0].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_ID.ToString()].Index].Text;
        }
        /// <summary>
        /// 項目選択値の値を取得する
        /// </summary>
        /// <returns>項目選択値</returns>
        protected string getSelectValue_SelectValue()
        {
            // Returns the stored text of the selected value; an update request sends the text box
            // content instead of this.
            return Lst_SelectValue.SelectedItems[0].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].Index].Text;
        }
        /// <summary>
        /// ソートキーの値を取得する
        /// </summary>
        /// <returns>ソートキー</returns>
        protected string getSelectValue_SortKey()
        {
            // The sort key is returned as cell text and sent unchanged for selection value updates
            // and deletes, so the server receives the listed order rather than a recomputed one.
            return Lst_SelectValue.SelectedItems[0].SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SORT_KEY.ToString()].Index].Text;
        }
        #endregion

        #region グループリストの値を取得
        /// <summary>
        /// 共通要求フラグの値を取得する
        /// </summary>
        /// <returns>共通要求フラグ</returns>
        protected string getGroup_CommonFlg()
        {
            // The value decides both the parameters of several requests and whether the hierarchy
            // combo boxes are reloaded after a group change, where only "0" triggers the reload.
            return Lst_Group.SelectedItems[0].SubItems[Lst_Group.Columns[TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString()].Index].Text;
        }
        #endregion

        #region 画面表示作成用メソッド
        /// <summary>
        /// グループ名一覧、テキストボックス・数値項目テキストボックス、コンボボックス・初期値なし選択時コンボボックスのエラー色を解除する
        /// </summary>
        protected void resetErrorColor()
        {
            // Walks every row of the DataTable bound to Spr_GroupName and resets the background of
            // the group name column, undoing any error colour set by setErrorColorToGroupName. The
            // cast throws if the grid is bound to anything other than a DataTable.
            for (int i = 0; i < ((System.Data.DataTable)Spr_GroupName.DataSource).Rows.Count; i++)
            {
                Spr_GroupName.ActiveSheet.Cells[i, idxZokuseiGroupName].ResetBackColor();
            }

            // The input text boxes and all five group and item combo pairs of the hierarchy
            // settings lose their error colour together, whatever the previous check marked.
            Txt_InitValue.ResetErrorColor();
            Txt_SelectValueName.ResetErrorColor();
            Cmb_Group1.ResetErrorColor();
            Cmb_Group2.ResetErrorColor();
            Cmb_Group3.ResetErrorColor();
            Cmb_Group4.ResetErrorColor();
            Cmb_Group5.ResetErrorColor();
            Cmb_Komoku1.ResetErrorColor();
            Cmb_Komoku2.ResetErrorColor();
            Cmb_Komoku3.ResetErrorColor();
            Cmb_Komoku4.ResetErrorColor();
            Cmb_Komoku5.ResetErrorColor();
        }

        /// <summary>
        /// ステータスバーメッセージを空文字にする
        /// </summary>
        protected void resetStatusTxt()
        {
            // Clears the status bar text through the StatusMessage property.
            StatusMessage = string.Empty;
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームクローズ時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元を表すObject</param>
        /// <param name="e">イベント引数</param>
        protected void M0003_Zokusei_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no pending change the handler does nothing and the close proceeds. With a
            // change pending it asks Q0008. Answering No keeps the form open. Answering Yes
            // discards the flag, reinitialises the form and reloads the group list. If that reload
            // succeeds the form stays open with controls re-enabled. If the reload fails, the
            // close goes ahead.
            if (isChange)
            {
                // Cancel is set before the dialog so that the early return on No leaves the form
                // open without further code.
                e.Cancel = true;

                var result = DMSMessageBox.ShowMessage(MessageId.Q0008);

                if (result == DialogResult.No)
                {
                    return;
                }

                // The flag is cleared before reinitialising so that the next close attempt is not
                // intercepted again by this handler.
                isChange = false;
                initForm();
                if (setGroupList())
                {
                    setEnabledControl();
                }
                else
                {
                    // Only a failed group list reload reverses the cancel set above and lets the
                    // form close.
                    e.Cancel = false;
                }
            }
        }
        #endregion

        #region コンボボックスデータセットヘルパー処理
        protected void setComboBoxData(DmsComboBox control, System.Data.DataTable table, string textColName, string valueColName, bool isCopyTable = true)
        {
            // By default the control gets DataTable.Copy(), a separate table with the same schema
            // and rows, so later changes to either table do not reach the other. Passing
            // isCopyTable false binds the given instance itself.
            control.setDataTable(isCopyTable ? table.Copy() : table, textColName, valueColName);
        }
        #endregion

        #region WebRequest 取得処理
        /// <summary>
        /// 指定したパラメータ名のレスポンスデータをDataTableで取得します。
        /// </summary>
        /// <param name="req">通信用情報</param>
        /// <param name="paramName">パラメータ名</param>
        /// <returns>指定したパラメータ名のレスポンスデータをDataTable</returns>
        protected DataTable getDataTable(DmsWebRequest req, Enum paramName)
        {

            // The enum overload uses the member's name as the parameter key, so the server
            // response must use enum member names as keys.
            return getDataTable(req, paramName.ToString());
        }
        /// <summary>
        /// 指定したパラメータ名のレスポンスデータをDataTableで取得します。
        /// </summary>
        /// <param name="req">通信用情報</param>
        /// <param name="paramName">パラメータ名</param>
        /// <returns>指定したパラメータ名のレスポンスデータをDataTable</returns>
        protected DataTable getDataTable(DmsWebRequest req, string paramName)
        {
            // DataTable results go through the generic reader, so they follow the same
            // deserialization rules as any other type.
            return getResponseData<DataTable>(req, paramName);
        }

        /// <summary>
        /// 指定したパラメータ名のレスポンスデータを指定した型で取得します。
        /// </summary>
        /// <typeparam name="T">取得した値の型</typeparam>
        /// <param name="req">通信用情報</param>
        /// <param name="paramName">パラメータ名</param>
        /// <returns>指定したパラメータ名のレスポンスデータを指定した型</returns>
        protected T getResponseData<T>(DmsWebRequest req, Enum paramName)
        {

            return getResponseData<T>(req, paramName.ToString());
        }
        /// <summary>
        /// 指定したパラメータ名のレスポンスデータを指定した型で取得します。
        /// </summary>
        /// <typeparam name="T">取得した値の型</typeparam>
        /// <param name="req">通信用情報</param>
        /// <param name="paramName">パラメータ名</param>
        /// <returns>指定したパラメータ名のレスポンスデータを指定した型</returns>
        protected T getResponseData<T>(DmsWebRequest req, string paramName)
        {
            // Deserialization and the handling of a missing or mistyped key are left entirely to
            // DmsWebRequest.DeserializeObject.
            return req.DeserializeObject<T>(paramName);
        }
        #endregion

        #region WebRequest 作成処理

        /// <summary>
        /// 通信情報に共通で格納する情報をセットする
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行する処理種別</param>
        protected virtual void setCommonWebRequestParameters(DmsWebRequest req, string procType)
        {
            // The three setters run in this order. When setProcId throws for an unknown process
            // type, the WebAPI and process name are never set.
            this.setProcId(req, procType);
            this.setWEBAPIDefine(req, procType);
            this.setProcName(req, procType);
        }
        /// <summary>
        /// 処理種別に合わせて、プロシージャ定義をセットする
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行する処理種別</param>
        protected virtual void setProcId(DmsWebRequest req, string procType)
        {
            try
            {
                // Only the text before the first underscore, upper-cased, selects the procedure,
                // so any value starting "insert_", "update_", "delete_" or "reflection_" maps to
                // the update procedure. For example "Search_Group" gives "SEARCH", which maps to
                // the search procedure.
                switch (procType.Split('_')[0].ToUpper())
                {
                    case "LOAD":
                        req.ProcId = ProcDefine.DEFINE_ID_PROC_LOAD;
                        break;
                    case "SEARCH":
                        req.ProcId = ProcDefine.DEFINE_ID_PROC_SEARCH;
                        break;
                    case "INSERT":
                    case "UPDATE":
                    case "DELETE":
                    case "REFLECTION":
                        req.ProcId = ProcDefine.DEFINE_ID_PROC_UPDATE;
                        break;
                    default:
                        // This throw is caught by the catch below. An unknown prefix and a null
                        // procType, whose Split call throws, both end as a LogicException carrying
                        // C0001 and the offending procType.
                        throw new Exception("ProcId判定不明");
                }
            }
            catch (Exception)
            {
                // 不正な処理名。既定の処理区分からメソッドを呼び出しているので実装側の問題かもしれない。
                throw new LogicException(MessageId.C0001, $"ProcType is Invalid. [ProcType - {procType}]");
            }
        }

        /// <summary>
        /// 処理種別に合わせてWebAPI定義をセットする
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行する処理種別</param>
        protected virtual void setWEBAPIDefine(DmsWebRequest req, string procType)
        {
            // Every process type of this screen goes to the same WebAPI, so procType plays no part
            // here.
            req.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;
        }

        /// <summary>
        /// 処理種別に合わせて正常終了メッセージで表示する処理種別名称を定義する
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行する処理種別</param>
        protected virtual void setProcName(DmsWebRequest req, string procType)
        {
            // Unlike setProcId, this matches whole process type constants. An unlisted type leaves
            // ProcName as it was instead of throwing.
            switch (procType)
            {
                case PROC_TYPE_LOAD:
                case PROC_TYPE_SEARCH_GROUP_SELECT:
                case PROC_TYPE_SEARCH_KOMOKU_DETAIL:
                case PROC_TYPE_SEARCH_GROUP_KAISO:
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_ID_0099);
                    break;
                case PROC_TYPE_SEARCH_KAISO_PREVIEW:
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_ID_0186);
                    break;
                case PROC_TYPE_INSERT_GROUP:
                case PROC_TYPE_INSERT_SELECT:
                case PROC_TYPE_INSERT_SET:
                case PROC_TYPE_INSERT_KAISO:
                case PROC_TYPE_UPDATE_GROUP:
                case PROC_TYPE_UPDATE_GROUP_NAME:
                case PROC_TYPE_UPDATE_SET:
                case PROC_TYPE_UPDATE_SET_LIST:
                case PROC_TYPE_UPDATE_SELECT:
                case PROC_TYPE_UPDATE_SELECT_LIST:
                case PROC_TYPE_DELETE_SET:
                case PROC_TYPE_DELETE_SELECT:
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_ID_0199);
                    break;
                case PROC_TYPE_DELETE_GROUP:
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL_ID_0094);
                    break;
                case PROC_TYPE_REFLECTION_SYSTEM:
                    // The reflection process is named after the button's current caption, so a
                    // renamed or translated button changes the success message.
                    req.ProcName = Btn_ReflectionSystem.Text;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 通信情報パラメータに各処理に必要な情報を格納する
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行する処理種別</param>
        /// <param name="sender">イベント発生元を表すオブジェクト</param>
        /// <param name="customPropertyList">カスタムプロパティ</param>
        protected virtual void setCustomWebRequestParameters(DmsWebRequest req, string procType, object sender = null, Dictionary<string, object> customPropertyList = null)
        {
            // 各処理共通設定
            req.SetParams($"{COMMON_REQ_PARAMS.ProcType}", procType);
            // The temporary flag is sent as "1" or "0". Caller-supplied custom properties are
            // added next, before the per-type parameters below.
            req.SetParams($"{COMMON_REQ_PARAMS.IS_TEMP}", this.isTemp ? "1" : "0");
            // カスタムプロパティのパラメータ設定
            if (customPropertyList != null)
            {
                foreach (var key in customPropertyList.Keys)
                {
                    req.SetParams(key, customPropertyList[key]);
                }
            }
            // Most cases read the first selected row of a list view through the getters, so the
            // lists a process type uses must have a selection when the request is built. Otherwise
            // the getter throws before any sending.
            switch (procType)
            {
                case PROC_TYPE_LOAD:
                    break;

                case PROC_TYPE_SEARCH_GROUP_SELECT:
                    req.SetParams(TBM_ZOKUSEI_GROUP.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString(), getGroup_CommonFlg());
                    break;

                case PROC_TYPE_SEARCH_KOMOKU_DETAIL:
                    req.SetParams(TBM_ZOKUSEI_SET.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_SET.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    break;

                case PROC_TYPE_SEARCH_GROUP_KAISO:
                    // The group ID comes from the combo box that raised the event. sender must be
                    // a DmsComboBox: null or another control type throws here.
                    req.SetParams(TBM_ZOKUSEI_SET.ZOKUSEI_ID.ToString(), ((DmsComboBox)sender).SelectedValue);
                    break;

                case PROC_TYPE_SEARCH_KAISO_PREVIEW:
                    // The five hierarchy levels are sent as parameter names built from the GROUP
                    // or KOMOKU member name followed by the level number 1 to 5, each with the
                    // selected value of that level's combo box.
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}1", Cmb_Group1.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}1", Cmb_Komoku1.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}2", Cmb_Group2.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}2", Cmb_Komoku2.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}3", Cmb_Group3.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}3", Cmb_Komoku3.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}4", Cmb_Group4.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}4", Cmb_Komoku4.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}5", Cmb_Group5.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}5", Cmb_Komoku5.SelectedValue);
                    break;

                case PROC_TYPE_INSERT_GROUP:
                    req.SetParams(TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString(), "0");
                    // A new group always gets the common flag "0", and its sort key is one past
                    // the current group count, so with 3 groups listed the new one is sent "4".
                    req.SetParams(TBM_ZOKUSEI_GROUP.SORT_KEY.ToString(), (Lst_Group.Items.Count + 1).ToString());
                    req.SetParams(TBM_ZOKUSEI_GROUP.SHONIN_FLG.ToString(), (Chk_Shonin.Checked ? "1" : "0"));
                    // The whole grid DataTable, with the names in every language row, is sent as
                    // the group name list.
                    req.SetParams(SAVE_REQ_PARAMS.ZokuseiGroupNameList.ToString(), (DataTable)Spr_GroupName.DataSource);
                    break;

                case PROC_TYPE_UPDATE_GROUP:
                    break;

                case PROC_TYPE_DELETE_GROUP:
                    break;

                case PROC_TYPE_UPDATE_GROUP_NAME:
                    req.SetParams(TBM_ZOKUSEI_GROUP.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(SAVE_REQ_PARAMS.ZokuseiGroupNameList.ToString(), (DataTable)Spr_GroupName.DataSource);
                    req.SetParams(SAVE_REQ_PARAMS.ZokuseiGroupList.ToString(), makeZokuseiGroup());
                    break;

                case PROC_TYPE_INSERT_SET:
                    req.SetParams(TBM_ZOKUSEI_SET.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_SET.KOMOKU_ID.ToString(), getSelectable_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SET.NOT_INPUT.ToString(), "0");
                    // An item is marked required only when its input type text equals the numeric
                    // value of INPUT_SAIBAN as a string. Every other input type inserts with "0".
                    req.SetParams(TBM_ZOKUSEI_SET.REQUIRED.ToString(), (getSelectable_InputType() == ((int)SYSTEM_SETTING_INPUT_TYPE.INPUT_SAIBAN).ToString() ? "1" : "0"));
                    req.SetParams(TBM_ZOKUSEI_SET.ONLYSELECT.ToString(), "0");
                    req.SetParams(TBM_ZOKUSEI_SET.INIT_VALUE.ToString(), string.Empty);
                    // Here the sort key is the current item count, sent as an int, so with 2 items
                    // already selected the new one gets 2. This differs from the group insert,
                    // which sends count plus one as a string.
                    req.SetParams(TBM_ZOKUSEI_SET.SORT_KEY.ToString(), Lst_Selected.Items.Count);
                    req.SetParams(TBM_ZOKUSEI_SET.SYSTEM_FIX_FLG.ToString(), "0");
                    req.SetParams(TBM_ZOKUSEI_SET.SAIBAN_DISP.ToString(), "0");
                    req.SetParams(TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString(), getGroup_CommonFlg());
                    req.SetParams(TBM_ZOKUSEI_SET.EDITABLE_WITHOUT_CHECKOUT_FLG.ToString(), (Chk_EditableWithoutCheckout.Checked ? "1" : "0"));
                    break;

                case PROC_TYPE_UPDATE_SET:
                    req.SetParams(TBM_ZOKUSEI_SET.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_SET.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SET.NOT_INPUT.ToString(), (Chk_NotInput.Checked ? "1" : "0"));
                    req.SetParams(TBM_ZOKUSEI_SET.REQUIRED.ToString(), (Chk_Required.Checked ? "1" : "0"));
                    req.SetParams(TBM_ZOKUSEI_SET.ONLYSELECT.ToString(), (Chk_OnlySelect.Checked ? "1" : "0"));
                    req.SetParams(TBM_ZOKUSEI_SET.INIT_VALUE.ToString(), Txt_InitValue.Text);
                    // The sort key is the zero-based position of the selected row, so a row moved
                    // in the list is saved at its displayed place.
                    req.SetParams(TBM_ZOKUSEI_SET.SORT_KEY.ToString(), Lst_Selected.SelectedItems[0].Index);
                    // This flag is read through the column keyed by the TBM_ZOKUSEI_KOMOKU name
                    // but sent under the TBM_ZOKUSEI_SET name.
                    req.SetParams(TBM_ZOKUSEI_SET.SYSTEM_FIX_FLG.ToString(), Lst_Selected.SelectedItems[0].SubItems[Lst_Selected.Columns[TBM_ZOKUSEI_KOMOKU.SYSTEM_FIX_FLG.ToString()].Index].Text);
                    req.SetParams(TBM_ZOKUSEI_SET.SAIBAN_DISP.ToString(), (Chk_SaibanDisp.Checked ? "1" : "0"));
                    //リスト属性の入力形式が変わっていないかチェック用に送信
                    req.SetParams(TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString(), getSelected_InputType());
                    req.SetParams(TBM_ZOKUSEI_SET.EDITABLE_WITHOUT_CHECKOUT_FLG.ToString(), (Chk_EditableWithoutCheckout.Checked ? "1" : "0"));
                    break;

                case PROC_TYPE_DELETE_SET:
                    req.SetParams(TBM_ZOKUSEI_SET.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_SET.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SET.SORT_KEY.ToString(), getSelected_SortKey());
                    req.SetParams(TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString(), getGroup_CommonFlg());
                    //リスト属性の項目選択値登録の可否判定のために送信
                    req.SetParams(TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString(), getSelected_InputType());
                    break;

                case PROC_TYPE_UPDATE_SET_LIST:
                    break;

                case PROC_TYPE_INSERT_SELECT:
                    req.SetParams(TBM_ZOKUSEI_SELECT.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString(), getGroup_GroupName());
                    req.SetParams(TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString(), Txt_SelectValueName.Text);
                    // A new selection value takes the current count of values as its sort key,
                    // placing it after the existing ones: with 4 values it gets 4.
                    req.SetParams(TBM_ZOKUSEI_SELECT.SORT_KEY.ToString(), Lst_SelectValue.Items.Count);
                    break;

                case PROC_TYPE_UPDATE_SELECT:
                    req.SetParams(TBM_ZOKUSEI_SELECT.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.SELECT_ID.ToString(), getSelectValue_SelectId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString(), Txt_SelectValueName.Text);
                    req.SetParams(TBM_ZOKUSEI_SELECT.SORT_KEY.ToString(), getSelectValue_SortKey());
                    break;

                case PROC_TYPE_DELETE_SELECT:
                    req.SetParams(TBM_ZOKUSEI_SELECT.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString(), getGroup_GroupName());
                    req.SetParams(TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.SELECT_ID.ToString(), getSelectValue_SelectId());
                    req.SetParams(TBM_ZOKUSEI_SELECT.SORT_KEY.ToString(), getSelectValue_SortKey());
                    // "1" tells the server that the value being deleted is the only one left in
                    // the list. With 2 or more values it sends "0".
                    req.SetParams(SAVE_REQ_PARAMS.LastSelectValue.ToString(), (Lst_SelectValue.Items.Count == 1 ? "1" : "0"));
                    break;

                case PROC_TYPE_UPDATE_SELECT_LIST:
                    req.SetParams(TBM_ZOKUSEI_SELECT.ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString(), getGroup_GroupName());
                    req.SetParams(TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString(), getSelected_KomokuId());
                    break;

                case PROC_TYPE_INSERT_KAISO:

                    // The currently selected group is sent as the parent of the folder hierarchy,
                    // followed by the same five level pairs used for the preview.
                    req.SetParams(TBM_ZOKUSEI_FOLDER_LEVEL.OYA_ZOKUSEI_ID.ToString(), getGroup_GroupId());
                    req.SetParams(TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString(), getGroup_GroupName());

                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}1", Cmb_Group1.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}1", Cmb_Komoku1.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}2", Cmb_Group2.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}2", Cmb_Komoku2.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}3", Cmb_Group3.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}3", Cmb_Komoku3.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}4", Cmb_Group4.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}4", Cmb_Komoku4.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP}5", Cmb_Group5.SelectedValue);
                    req.SetParams($"{TBM_ZOKUSEI_FOLDER_LEVEL.KOMOKU}5", Cmb_Komoku5.SelectedValue);

                    break;

                // The reflection process sends only the common parameters and the custom
                // properties set above.
                case PROC_TYPE_REFLECTION_SYSTEM:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region WebRequest 応答処理
        /// <summary>
        /// 正常終了扱いにしてよいかを判定する
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行した処理区分</param>
        /// <param name="errType">エラー区分</param>
        /// <returns>正常終了扱いにしてよいか</returns>
        protected virtual bool checkRequestSuccess(DmsWebRequest req, string procType, out int errType)
        {
            // errType stays -1 when the base check fails and becomes 0 once it passes.
            // doRequestFailProc uses this to tell a blocked response from one that only lacks the
            // expected success message.
            errType = -1;

            // 基本的な判定
            if (!DmsMessage.IsCanContinu(req.ResMessageId))
            {
                return false;
            }
            else if (MessageId.C0019.Equals(req.ResMessageId))
            {
                // C0019 counts as failure even when DmsMessage.IsCanContinu would allow
                // continuing.
                return false;
            }

            errType = 0;

            // 各処理固有の判定
            switch (procType)
            {
                case PROC_TYPE_LOAD:
                case PROC_TYPE_SEARCH_GROUP_SELECT:
                case PROC_TYPE_SEARCH_KOMOKU_DETAIL:
                case PROC_TYPE_SEARCH_GROUP_KAISO:
                case PROC_TYPE_SEARCH_KAISO_PREVIEW:
                    break;
                case PROC_TYPE_INSERT_GROUP:
                case PROC_TYPE_UPDATE_GROUP:
                case PROC_TYPE_DELETE_GROUP:
                case PROC_TYPE_UPDATE_GROUP_NAME:
                case PROC_TYPE_INSERT_SELECT:
                case PROC_TYPE_UPDATE_SELECT:
                case PROC_TYPE_DELETE_SELECT:
                case PROC_TYPE_UPDATE_SELECT_LIST:
                case PROC_TYPE_INSERT_SET:
                case PROC_TYPE_UPDATE_SET:
                case PROC_TYPE_DELETE_SET:
                case PROC_TYPE_UPDATE_SET_LIST:
                case PROC_TYPE_INSERT_KAISO:
                case PROC_TYPE_REFLECTION_SYSTEM:
                    // Every update-type process succeeds only when the response message is exactly
                    // I0001. Any other continuable message returns false with errType 0.
                    return MessageId.I0001.Equals(req.ResMessageId);
                default:
                    break;
            }

            // Search and load types, and any process type not listed, count as success once the
            // base check has passed.
            return true;
        }

        /// <summary>
        /// 処理失敗時の対応を処理種別毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        /// <param name="procType">実行した処理区分</param>
        /// <param name="errType">エラー区分</param>
        protected virtual void doRequestFailProc(DmsWebRequest req, string procType, int errType = -1)
        {
            switch (procType)
            {
                case PROC_TYPE_LOAD:
                    break;

                case PROC_TYPE_SEARCH_GROUP_SELECT:
                    break;

                case PROC_TYPE_SEARCH_KOMOKU_DETAIL:
                    break;

                case PROC_TYPE_SEARCH_GROUP_KAISO:
                    break;

                case PROC_TYPE_SEARCH_KAISO_PREVIEW:
                    break;

                case PROC_TYPE_INSERT_GROUP:
                    // errType -1 means the base check already failed, so nothing is coloured. Only
                    // the errType 0 case with E0022 marks the group name that the response names.
                    if (errType != 0)
                    {
                        return;
                    }

                    // エラー要因の属性グループ名にエラー色を付ける処理
                    if (MessageId.E0022.Equals(req.ResMessageId))
                    {
                        string groupName = getErrorGroupName(req);
                        setErrorColorToGroupName(groupName);
                    }
                    break;
                case PROC_TYPE_DELETE_GROUP:
                    break;
                case PROC_TYPE_UPDATE_GROUP_NAME:
                    if (errType != 0)
                    {
                        return;
                    }

                    if (MessageId.E0022.Equals(req.ResMessageId))
                    {
                        string groupName = getErrorGroupName(req);
                        setErrorColorToGroupName(groupName);
                    }

                    break;
                case PROC_TYPE_UPDATE_SET:

                    // Any non-blank message ID becomes a LogicException that the caller shows.
                    // E0029 gets the selected item's name as its argument; other IDs use the
                    // arguments from the response. A blank ID leaves the failure without a dialog
                    // here.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        switch (req.ResMessageId)
                        {
                            case MessageId.E0029:
                                // 同じキー情報をもつ項目が既に登録されています。
                                throw new LogicException(req.ResMessageId, getSelected_KomokuName());

                            default:
                                // レスポンスメッセージの情報でエラーダイアログを表示
                                throw new LogicException(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                    break;

                case PROC_TYPE_DELETE_SET:
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        switch (req.ResMessageId)
                        {
                            case MessageId.E0031:
                                // E0031 is shown with two label texts in place of the response
                                // arguments.
                                throw new LogicException(req.ResMessageId, DmsLanguage.GetText(LabelId.LBL_ID_0231.ToString()), DmsLanguage.GetText(LabelId.LBL_ID_0094.ToString()));

                            default:
                                // レスポンスメッセージの情報でエラーダイアログを表示
                                throw new LogicException(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                    break;

                case PROC_TYPE_INSERT_KAISO:
                    break;

                case PROC_TYPE_REFLECTION_SYSTEM:
                    break;

                case PROC_TYPE_INSERT_SET:
                case PROC_TYPE_INSERT_SELECT:
                case PROC_TYPE_UPDATE_SELECT:
                case PROC_TYPE_DELETE_SELECT:
                case PROC_TYPE_UPDATE_GROUP:
                case PROC_TYPE_UPDATE_SET_LIST:
                case PROC_TYPE_UPDATE_SELECT_LIST:

                    // These types need no special case: any non-blank response message becomes a
                    // LogicException with the server's own arguments.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // レスポンスメッセージの情報でエラーダイアログを表示
                        throw new LogicException(req.ResMessageId, req.ResMessageArgs);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcInit(DmsWebRequest req)
        {
            // Loads the group, kaitei and approval flag data and the group name grid from the
            // response, then builds the hierarchy combo boxes before the group list itself.
            getSrcGroupData(req);
            getSrcKaiteiData(req);
            getSrcGrpShoninFlgData(req);
            setGroupNameList(req);
            initGroupKaisoComboBoxData(false);
            //制御の前にinitGroupKaisoComboBoxDataを呼ぶこと
            setGroupListData();

            // The approval check box is shown or hidden last, once the approval flag data from
            // this response has been read.
            Chk_Shonin.Visible = isDispShoninFlgControl();

        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcSelectedGroupChanged(DmsWebRequest req)
        {
            //共通要求で「属性グループ別」か「全て」かを格納
            string commonFlg = getGroup_CommonFlg();

            //グループ名リスト
            setGroupNameList(req);

            //属性項目一覧
            setSelectedGroupKomokuData(req);

            // 【ボタン制御】グループ削除
            Btn_GroupDelete.Enabled = !isGroupSystemFixFlg && Btn_GroupDelete.Enabled;

            // Both combo selections are cleared first, so when the new group's common flag is not
            // "0" the hierarchy combo boxes stay empty instead of keeping the previous group's
            // choices.
            clearGroupKaisoGroupComboBoxSelectedValue();
            clearGroupKaisoKomokuComboBoxSelectedValue();

            if ("0".Equals(commonFlg))
            {
                initGroupKaisoGrpComboBoxData(req);
                setGroupKaisoKmkComboBoxData(req);
            }
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcSelectedKomokuChanged(DmsWebRequest req)
        {
            // Pulls the item type and selection value tables out of the response and passes both
            // to after_KomokuSelect, which updates the detail display.
            DataTable komokuType = getDataTable(req, SEARCH_RES_PARAMS.KomokuType);
            DataTable komokuSelect = getDataTable(req, SEARCH_RES_PARAMS.KomokuSelect);
            after_KomokuSelect(komokuType, komokuSelect);
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompInsertZokuseiGroup(DmsWebRequest req)
        {
            // The flag is raised first so that closing asks for confirmation. The new group is
            // added to the list before the source data and all hierarchy combo boxes are reloaded.
            isChange = true;
            addInsertedGroupOnList(req);
            getSrcGroupData(req);
            initGroupKaisoComboBoxData(true);
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcUpdateZokuseiGroupSort(DmsWebRequest req)
        {
            // A successful sort update only marks the screen as changed; the list on screen is
            // left as it is.
            isChange = true;
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcDeleteZokuseiGroup(DmsWebRequest req)
        {
            // After a delete only isChange is set; nothing on the screen is refreshed here.
            isChange = true;
        }

        /// <summary>
        /// {処理种別}_COMPProc
        /// 正常終了時の処理を各処理毎に行う
        /// </summary>
        /// <param name="req">通信情報</param>
        protected virtual void doRequestCompProcUpdateZokuseiGroup(DmsWebRequest req)
        {
            isChange = true;

            // 表示ユーザーの言語の名称を一覧に表示する
            DataRow[] foundRow = ((DataTable)Spr_GroupName.DataSource).Select("LANGUAGE = '" + SystemVariable.ApplicationLanguage + "'");
            // The grid rows are filtered by the LANGUAGE column equal to the application language,
            // and the first match's name replaces the selected group's text in Lst_Group. With no
            // matching row the list keeps its old text.
            if (foundRow.Length > 0)
            {
                Lst_Group.SelectedItems[0].SubItems[Lst_Group.Columns[TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString()].Index].Text
                    = foundRow[0][TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString()].ToString();
            }
            // After the list text is updated, the group source data and the hierarchy group combo
            // boxes are reloaded from the response so they show the new name.
            getSrcGroupData(req);
            initGroupKaisoGrpComboBoxData(req);
        }
        #endregion


    }
}

/*
 * Handles the results of the attribute screen's server requests and puts them back on the form.
 * Each completion handler takes the finished DmsWebRequest, sets or clears isChange, and refreshes
 * the affected list views, combo boxes, preview tree or status message. The group tables live in
 * fields (_receiveGroupList, _kaiteiNoList, _shoninFlgInfo) that the load handlers fill and later
 * helpers read. getSrcGroupData must run before initGroupKaisoGrpComboBoxData,
 * initGroupKaisoComboBoxData or setGroupListData, because those read _receiveGroupList.
 * isEventStop is raised around bulk combo binding, and the reflect handler clears isChange and
 * closes the form.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Velmeren.Common.Utility;


namespace DrawingManagement.Window
{
    /**
     * <summary>属性画面</summary>
     */
    public partial class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>
        /// [更新処理] 属性項目
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcUpdateZokuseiKomoku(DmsWebRequest req) { }

        /// <summary>
        /// [更新処理] 属性項目(リスト移動)
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcUpdateZokuseiKomokuSort(DmsWebRequest req)
        {
            // Only the change flag is set; no list is redrawn or reselected in this handler.
            isChange = true;
        }

        /// <summary>
        /// [更新処理] 属性値
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcInsertZokuseiSelect(DmsWebRequest req)
        {
            // isDispMessage is left at its default of false, so the completion text goes to the
            // status bar rather than a dialog.
            setProcCompleteMsg(req.ProcName);
            isChange = true;

            // The new row's columns are, in order, the KOMOKU_ID returned by the server, the typed
            // value name, and the row count taken before the add; with 3 existing rows the new row
            // gets "3", its own zero-based position.
            var lstItem = new List<string>();
            lstItem.Add(getResponseData<string>(req, TBM_ZOKUSEI_SELECT.KOMOKU_ID));
            lstItem.Add(Txt_SelectValueName.Text);
            lstItem.Add(Lst_SelectValue.Items.Count.ToString());
            Lst_SelectValue.Items.Add(new ListViewItem(lstItem.ToArray()));

            // The input box is emptied only after its text has been copied into the new row.
            Txt_SelectValueName.Text = string.Empty;
        }

        /// <summary>
        /// [更新処理] 属性値変更
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcUpdateZokuseiSelect(DmsWebRequest req)
        {
            setProcCompleteMsg(req.ProcName);
            // The value column is found by name, so column order does not matter; a row must be
            // selected or SelectedItems[0] throws.
            isChange = true;

            // 属性値変更
            Lst_SelectValue.SelectedItems[0].SubItems[Lst_SelectValue.Columns[$"{TBM_ZOKUSEI_SELECT.SELECT_VALUE}"].Index].Text = Txt_SelectValueName.Text;
        }

        /// <summary>
        /// [更新処理] 属性値リスト移動
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcUpdateZokuseiSelectSort(DmsWebRequest req)
        {
            // Only the change flag is set; the moved order is not rebuilt from the response here.
            isChange = true;
        }

        /// <summary>
        /// [更新処理] 属性値削除
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcDeleteZokuseiSelect(DmsWebRequest req)
        {
            setProcCompleteMsg(req.ProcName);
            // The index is read before Remove, because removing the item also removes it from
            // SelectedItems.
            int delIndex = Lst_SelectValue.SelectedItems[0].Index;

            isChange = true;
            Lst_SelectValue.Items.Remove(Lst_SelectValue.SelectedItems[0]);

            // With the list empty there is nothing to delete or rename, so both buttons are
            // disabled and the name box is cleared.
            if(Lst_SelectValue.Items.Count == 0)
            {
                // 削除ボタン無効化
                Btn_SelectValueNameDel.Enabled = false;
                // 属性値名クリア
                Txt_SelectValueName.Text = string.Empty;
                // 変更ボタン無効化
                Btn_SelectValueNameChange.Enabled = false;
            }
            else
            {
                // With 4 rows and index 3 deleted, Count becomes 3, which equals delIndex, so row
                // 2 is selected; deleting index 1 leaves Count 3, so row 1 is selected, now
                // holding the item that followed.
                if (Lst_SelectValue.Items.Count == delIndex) {
                    // 削除した項目が最終項目の場合は１つ上を選択状態にする
                    Lst_SelectValue.Items[delIndex - 1].Selected = true;
                } else {
                    // それ以外は元の項目を選択状態にする
                    Lst_SelectValue.Items[delIndex].Selected = true;
                }
                // Focus is moved to the list only when a row is left to select.
                Lst_SelectValue.Focus();
            }
        }

        /// <summary>
        /// [更新処理] 属性項目追加
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcInsertZokuseiSet(DmsWebRequest req)
        {
            isChange = true;
            // The position is read before setSelectedGroupKomokuData rebuilds both lists through
            // KomokuSet; a row in Lst_Selectable must be selected here.
            int selectedNonSelectedIndex = Lst_Selectable.SelectedItems[0].Index;

            // The Lst_Selected selection is remembered by KOMOKU_ID rather than by index, because
            // inserting an item can shift positions in that list.
            string selectedKomokuId = string.Empty;
            if(Lst_Selected.SelectedItems.Count > 0)
            {
                selectedKomokuId = getSelected_KomokuId();
            }

            // 以下リスト再描画処理
            setSelectedGroupKomokuData(req);

            // After the move the selectable list has one item fewer, so the old index is clamped
            // the same way as in the value-delete handler.
            if (Lst_Selectable.Items.Count > 0)
            {
                if (selectedNonSelectedIndex == Lst_Selectable.Items.Count)
                {
                    // 選択していた項目が最終項目の場合は１つ上を選択状態にする
                    Lst_Selectable.Items[selectedNonSelectedIndex - 1].Selected = true;
                }
                else
                {
                    // それ以外は元の項目を選択状態にする
                    Lst_Selectable.Items[selectedNonSelectedIndex].Selected = true;
                }
                Lst_Selectable.Focus();
            }
            else
            {
                // 選択項目がなくなる場合、移動ボタンが無効になる
                Btn_MoveLeft.Enabled = false;
            }

            // The first row whose KOMOKU_ID column equals the remembered id is reselected; if the
            // id is absent, Lst_Selected is left with no selection.
            if (!string.IsNullOrEmpty(selectedKomokuId))
            {
                for (int i = 0; i < Lst_Selected.Items.Count; i++)
                {
                    if (selectedKomokuId.Equals(Lst_Selected.Items[i].SubItems[Lst_Selected.Columns[$"{TBM_ZOKUSEI_SET.KOMOKU_ID}"].Index].Text))
                    {
                        Lst_Selected.Items[i].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// [更新処理] 属性項目属性変更
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcUpdateZokuseiSet(DmsWebRequest req)
        {
            // Passing true shows the completion message as a dialog instead of the status bar.
            setProcCompleteMsg(req.ProcName, true);
            isChange = true;

            // 系統グループ変更を行った場合、系統グループのプレビュー表示を変更する
            if (getSelected_InputType() == ((int)CONTROLLER_METHOD.KAISO_GROUP).ToString())
            {
                // This branch runs only when the selected item's input type equals the KAISO_GROUP
                // code in string form; the table is deserialized directly here, whereas other
                // handlers go through getDataTable.
                DataTable dt = req.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.KaisoKomokuData.ToString());
                refreshKaisoSelectItems(dt);
            }
        }

        /// <summary>
        /// [更新処理] 属性項目削除
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcDeleteZokuseiSet(DmsWebRequest req)
        {
            isChange = true;
            // The index is read before the lists are rebuilt, and the input-type check below also
            // runs before the rebuild.
            int selectedIndex = Lst_Selected.SelectedItems[0].Index;

            // 系統グループ削除を行った場合、系統グループのプレビュー表示を変更する
            if (getSelected_InputType() == ((int)CONTROLLER_METHOD.KAISO_GROUP).ToString())
            {
                // The preview combos are refreshed from the response's KaisoKomokuData only for
                // items of the KAISO_GROUP input type.
                var dt = getDataTable(req, SEARCH_RES_PARAMS.KaisoKomokuData);
                refreshKaisoSelectItems(dt);
            }

            // 以下リスト再描画処理
            setSelectedGroupKomokuData(req);

            if (Lst_Selected.Items.Count > 0)
            {
                // Same clamping as above: if the last row was deleted, the row above it is
                // selected; otherwise the row now at the old index is.
                if (selectedIndex == Lst_Selected.Items.Count)
                {
                    // 削除した項目が最終項目の場合は１つ上を選択状態にする
                    Lst_Selected.Items[selectedIndex - 1].Selected = true;
                }
                else
                {
                    // それ以外は元の項目を選択状態にする
                    Lst_Selected.Items[selectedIndex].Selected = true;
                }
                Lst_Selected.Focus();
            }
            else
            {
                // With no selected items left, the attribute detail controls are cleared and the
                // move button is disabled.
                clearZokuseiControl();
                // 選択項目がなくなる場合、移動ボタンが無効になる
                Btn_MoveRight.Enabled = false;
            }
            // This runs in both branches, after the rebuild, so it works on the freshly loaded
            // selectable list.
            Lst_Selectable.Items[Lst_Selectable.Items.Count - 1].Selected = true;
        }

        /// <summary>
        /// [更新処理] 系統グループ変更
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcSelectedKaisoGroupChanged(DmsWebRequest req, object sender)
        {
            // sender is the group combo whose choice triggered the request; its level's item list
            // comes back as KaisoKomokuData.
            DataTable dt = getDataTable(req, SEARCH_RES_PARAMS.KaisoKomokuData);

            // 連鎖リストボックスを取得
            object target = getSetTargetKaisoKomoku(sender);
            // A sender whose name does not match one of the five group combos leaves every item
            // combo unchanged.
            if (target == null) return;

            // Items bind with KOMOKU_NAME as display text and KOMOKU_ID as value.
            setComboBoxData((DmsComboBox)target,
                dt,
                $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}",
                $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_ID}",
                true);
        }

        /// <summary>
        /// 系統グループコンボボックスの選択状態が変更された際に呼ばれるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        protected virtual object getSetTargetKaisoKomoku(object sender)
        {
            // Group combo N is paired with item combo N by the control's Name; a sender that is
            // not a DmsComboBox fails the cast, and any other name yields null.
            switch (((DmsComboBox)sender).Name)
            {
                case "Cmb_Group1":
                    return Cmb_Komoku1;
                case "Cmb_Group2":
                    return Cmb_Komoku2;
                case "Cmb_Group3":
                    return Cmb_Komoku3;
                case "Cmb_Group4":
                    return Cmb_Komoku4;
                case "Cmb_Group5":
                    return Cmb_Komoku5;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Empties the item combo that is paired with the given group combo, keeping the same
        /// display and value column names.
        /// </summary>
        protected virtual void clearTargetKaisoKomoku(object sender)
        {
            object target = getSetTargetKaisoKomoku(sender);
            if (target == null) return;

            clearComboBoxData((DmsComboBox)target,
                $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}",
                $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_ID}");
        }

        /// <summary>
        /// [更新処理] プレビュー変更
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompProcPreviewKaiso(DmsWebRequest req)
        {
            // The five hierarchy levels arrive under KaisoKomokuData keys suffixed 1 to 5.
            DataTable dt1 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}1");
            DataTable dt2 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}2");
            DataTable dt3 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}3");
            DataTable dt4 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}4");
            DataTable dt5 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}5");

            // The tree is rooted at the current group's id and name, with one table per level.
            setKaisoTree(getGroup_GroupId(), getGroup_GroupName(), dt1, dt2, dt3, dt4, dt5);
            // The preview tree is enabled only after it has been built.
            Tree_KaisoPreview.Enabled = true;
        }

        /// <summary>
        /// [登録] 属性系統
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompInsertZokuseiKaiso(DmsWebRequest req)
        {
            // Only the change flag is set on successful registration.
            isChange = true;
        }

        /// <summary>
        /// [反映] システム反映
        /// </summary>
        /// <param name="req">通信結果</param>
        protected virtual void doRequestCompReflectToSystem(DmsWebRequest req)
        {
            // The flag is reset before Close() so the form closes with no pending change recorded.
            isChange = false;
            Close();
        }

        #region private Method

        /// <summary>処理完了メッセージ設定</summary>
        /// <param name="procName">処理名</param>
        /// <param name="isDispMessage">システムメッセージ表示:true, ステータス表示:false</param>
        protected virtual void setProcCompleteMsg(string procName, bool isDispMessage = false)
        {
            if (isDispMessage)
            {
                // Both branches use message id I0001, with the process name as its only argument.
                DMSMessageBox.ShowMessage("I0001", new string[] { procName });
            }
            else
            {
                StatusMessage = DmsMessage.GetMessageWithId("I0001", new object[] { procName });
            }
        }

        /// <summary>選択済み属性項目情報の設定（情報の再取得が必要な処理用）</summary>
        /// <param name="req">通信結果</param>
        protected virtual void setSelectedGroupKomokuData(DmsWebRequest req)
        {
            // The selected and selectable tables are passed to KomokuSet in that order; both lists
            // are rebuilt from the response.
            DataTable dtSelected = getDataTable(req, SEARCH_RES_PARAMS.SelectedData);
            DataTable dtSelectable = getDataTable(req, SEARCH_RES_PARAMS.SelectableData);

            KomokuSet(dtSelected, dtSelectable);
        }

        /// <summary>
        /// コンボボックス 選択値クリア(グループ)
        /// </summary>
        protected virtual void clearGroupKaisoGroupComboBoxSelectedValue()
        {
            // An empty string is assigned as the selected value of each of the five group combos.
            Cmb_Group1.SelectedValue = string.Empty;
            Cmb_Group2.SelectedValue = string.Empty;
            Cmb_Group3.SelectedValue = string.Empty;
            Cmb_Group4.SelectedValue = string.Empty;
            Cmb_Group5.SelectedValue = string.Empty;
        }

        /// <summary>
        /// コンボボックス 選択値クリア(項目)
        /// </summary>
        protected virtual void clearGroupKaisoKomokuComboBoxSelectedValue()
        {
            // 項目コンボボックスは空の選択肢 (未選択 = "") にする (階層の項目は読込後に設定する)
            clearTargetKaisoKomoku(Cmb_Group1);
            // Each group combo is passed only as the key for finding its paired item combo.
            clearTargetKaisoKomoku(Cmb_Group2);
            clearTargetKaisoKomoku(Cmb_Group3);
            clearTargetKaisoKomoku(Cmb_Group4);
            clearTargetKaisoKomoku(Cmb_Group5);
        }

        /// <summary>コンボボックス データ解放</summary>
        /// <param name="target">解放対象</param>
        /// <param name="textColName">表示する列の名前</param>
        /// <param name="valueColName">バインドできる値を持っている列の名前</param>
        protected virtual void clearComboBoxData(DmsComboBox target, string textColName, string valueColName)
        {
            // Clearing means binding an empty DataTable, with false as the last argument instead
            // of the true used elsewhere.
            setComboBoxData(target, new DataTable(), textColName, valueColName, false);
        }

        /// <summary>コンボボックス 初期値設定(グループ項目)</summary>
        protected virtual void initGroupKaisoGrpComboBoxData(DmsWebRequest req)
        {
            // The filter keeps public groups (KOKAI_FLAG '1') and the current group even if it is
            // not public, sorted with public groups first; if no row matches, CopyToDataTable
            // throws InvalidOperationException.
            DataTable filterdDt = _receiveGroupList
                .Select($"{TBM_ZOKUSEI_GROUP.KOKAI_FLAG}='1' or " +
                $"{TBM_ZOKUSEI_GROUP.GROUP_ID}= '{getGroup_GroupId()}'",
                $"{TBM_ZOKUSEI_GROUP.KOKAI_FLAG} DESC")
                .CopyToDataTable();
            string textColName = $"{TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME}";
            string valueColName = $"{TBM_ZOKUSEI_GROUP_NAME.GROUP_ID}";

            // isEventStop stays true while all five combos are rebound and is reset afterwards.
            isEventStop = true;

            // The same filtered table is bound to each of the five group combos.
            setComboBoxData(Cmb_Group1, filterdDt, textColName, valueColName, true);
            setComboBoxData(Cmb_Group2, filterdDt, textColName, valueColName, true);
            setComboBoxData(Cmb_Group3, filterdDt, textColName, valueColName, true);
            setComboBoxData(Cmb_Group4, filterdDt, textColName, valueColName, true);
            setComboBoxData(Cmb_Group5, filterdDt, textColName, valueColName, true);

            isEventStop = false;
        }

        /// <summary>コンボボックス 値取得/コンボボックス 初期値設定(系統項目)</summary>
        protected virtual void setGroupKaisoKmkComboBoxData(DmsWebRequest req)
        {
            // Level tables come in under the KaisoKomokuData keys with suffixes 1 to 5; a missing
            // group table leaves every combo as it was.
            DataTable dtKaisoGroup = getDataTable(req, SEARCH_RES_PARAMS.KaisoGroupData);
            DataTable dtKaisoKomoku1 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}1");
            DataTable dtKaisoKomoku2 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}2");
            DataTable dtKaisoKomoku3 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}3");
            DataTable dtKaisoKomoku4 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}4");
            DataTable dtKaisoKomoku5 = getDataTable(req, $"{SEARCH_RES_PARAMS.KaisoKomokuData}5");

            if (dtKaisoGroup != null)
            {
                foreach (DataRow row in dtKaisoGroup.Rows)
                {
                    DmsComboBox targetCmbGroup = null;
                    DmsComboBox targetCmbKomoku = null;
                    DataTable dtKaisoKomokuTarget = null;

                    // FOLDER_LEVEL "1" to "5" picks the matching group combo, item combo and level
                    // table; a null level converts to "" and, like any other value, skips that
                    // row.
                    switch (ConvertUtility.ToString(row[$"{TBM_ZOKUSEI_FOLDER_LEVEL.FOLDER_LEVEL}"], ""))
                    {
                        case "1":
                            targetCmbGroup = Cmb_Group1;
                            targetCmbKomoku = Cmb_Komoku1;
                            dtKaisoKomokuTarget = dtKaisoKomoku1;
                            break;
                        case "2":
                            targetCmbGroup = Cmb_Group2;
                            targetCmbKomoku = Cmb_Komoku2;
                            dtKaisoKomokuTarget = dtKaisoKomoku2;
                            break;
                        case "3":
                            targetCmbGroup = Cmb_Group3;
                            targetCmbKomoku = Cmb_Komoku3;
                            dtKaisoKomokuTarget = dtKaisoKomoku3;
                            break;
                        case "4":
                            targetCmbGroup = Cmb_Group4;
                            targetCmbKomoku = Cmb_Komoku4;
                            dtKaisoKomokuTarget = dtKaisoKomoku4;
                            break;
                        case "5":
                            targetCmbGroup = Cmb_Group5;
                            targetCmbKomoku = Cmb_Komoku5;
                            dtKaisoKomokuTarget = dtKaisoKomoku5;
                            break;
                        default:
                            continue;
                    }
                    // The group value is set before the item list is bound, so the item combo is
                    // filled after its group is chosen.
                    targetCmbGroup.SelectedValue = row[$"{TBM_ZOKUSEI_FOLDER_LEVEL.GROUP_ID}"].ToString();

                    if (dtKaisoKomokuTarget != null && dtKaisoKomokuTarget.Rows.Count > 0)
                    {
                        // This binding uses TBM_ZOKUSEI_KOMOKU.KOMOKU_ID as the value column and
                        // then selects the row's saved item; for example, a level-2 row with an
                        // empty dtKaisoKomoku2 goes to the else branch and leaves Cmb_Komoku2 with
                        // no data source.
                        setComboBoxData(targetCmbKomoku,
                            dtKaisoKomokuTarget,
                            $"{TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME}",
                            $"{TBM_ZOKUSEI_KOMOKU.KOMOKU_ID}",
                            true);
                        targetCmbKomoku.SelectedValue = row[$"{TBM_ZOKUSEI_KOMOKU.KOMOKU_ID}"].ToString();
                    }
                    else
                    {
                        // リストが取得できない場合はデータソースをnullにする
                        targetCmbKomoku.DataSource = null;
                    }
                }
            }
        }

        /// <summary>リスト取得正常時処理(属性グループリスト)</summary>
        /// <param name="req">通信結果</param>
        protected virtual void getSrcGroupData(DmsWebRequest req)
        {
            // The group list is cached here for the combo and list-view helpers that run later.
            _receiveGroupList = getDataTable(req, LOAD_RES_PARAMS.GroupList);
        }

        /// <summary>リスト取得正常時処理(改訂No一覧)</summary>
        /// <param name="req">通信結果</param>
        protected virtual void getSrcKaiteiData(DmsWebRequest req)
        {
            // The revision number list is kept in a field for later use.
            _kaiteiNoList = getDataTable(req, LOAD_RES_PARAMS.KaiteiNoList);
        }

        /// <summary>リスト取得正常時処理(承認フラグ情報)</summary>
        /// <param name="req">通信結果</param>
        protected virtual void getSrcGrpShoninFlgData(DmsWebRequest req)
        {
            // The approval flag info is stored as a string-to-string dictionary.
            _shoninFlgInfo = getResponseData<Dictionary<string,string>>(req, LOAD_RES_PARAMS.ShoninFlgInfo);
        }

        /// <summary>リスト取得正常時処理(属性グループ名リスト設定)</summary>
        /// <param name="req">通信結果</param>
        protected virtual void setGroupNameList(DmsWebRequest req)
        {
            // The sheet is bound directly to the returned table; addInsertedGroupOnList and
            // setErrorColorToGroupName read it back by casting DataSource.
            Spr_GroupName.DataSource = getDataTable(req, LOAD_RES_PARAMS.GroupName);
        }

        /// <summary>系統グループコンボボックス初期化</summary>
        protected virtual void initGroupKaisoComboBoxData(bool isSetEventStop = true)
        {
            string textColName = $"{TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME}";
            string valueColName = $"{TBM_ZOKUSEI_GROUP_NAME.GROUP_ID}";
            // When isSetEventStop is false the flag is left untouched, so a caller that has
            // already raised isEventStop keeps it raised through these bindings.
            if (isSetEventStop) isEventStop = true;
            
            // Unlike initGroupKaisoGrpComboBoxData, this binds the unfiltered group list, and
            // SelectedIndex -1 leaves each combo with nothing chosen.
            setComboBoxData(Cmb_Group1, _receiveGroupList, textColName, valueColName, true);
            Cmb_Group1.SelectedIndex = -1;
            setComboBoxData(Cmb_Group2, _receiveGroupList, textColName, valueColName, true);
            Cmb_Group2.SelectedIndex = -1;
            setComboBoxData(Cmb_Group3, _receiveGroupList, textColName, valueColName, true);
            Cmb_Group3.SelectedIndex = -1;
            setComboBoxData(Cmb_Group4, _receiveGroupList, textColName, valueColName, true);
            Cmb_Group4.SelectedIndex = -1;
            setComboBoxData(Cmb_Group5, _receiveGroupList, textColName, valueColName, true);
            Cmb_Group5.SelectedIndex = -1;

            if (isSetEventStop) isEventStop = false;
        }

        /// <summary>グループリスト表示</summary>
        protected virtual void setGroupListData()
        {
            // The list is cleared first so repeated calls do not duplicate rows; the columns are
            // GROUP_ID, GROUP_NAME, GROUP_NO, COMMON_FLG.
            Lst_Group.Items.Clear();
            foreach (DataRow row in _receiveGroupList.Rows)
            {
                var grpArr = new List<string>();
                grpArr.Add(row[$"{TBM_ZOKUSEI_GROUP.GROUP_ID}"].ToString());
                grpArr.Add(row[$"{TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME}"].ToString());
                grpArr.Add(row[$"{TBM_ZOKUSEI_GROUP.GROUP_NO}"].ToString());
                grpArr.Add(row[$"{TBM_ZOKUSEI_GROUP.COMMON_FLG}"].ToString());
                Lst_Group.Items.Add(new ListViewItem(grpArr.ToArray()));
            }
        }

        /// <summary>
        /// グループ名リストに挿入した属性グループ名リストの情報を反映させる
        /// </summary>
        /// <param name="req"></param>
        protected virtual void addInsertedGroupOnList(DmsWebRequest req)
        {
            // The group name comes from the first sheet row whose LANGUAGE matches the application
            // language; if no row matches, no list item is added.
            DataTable dtGroupName = (DataTable)Spr_GroupName.DataSource;
            DataRow[] foundRow = dtGroupName.Select("LANGUAGE = '" + SystemVariable.ApplicationLanguage + "'");
            if (foundRow.Length != 0)
            {
                var grpArr = new List<string>();
                // The new group's id is read from the server response, not from the sheet.
                grpArr.Add(getResponseData<string>(req, TBM_ZOKUSEI_GROUP.GROUP_ID));
                grpArr.Add(foundRow[0][$"{TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME}"].ToString());
                grpArr.Add("0");
                // 新規グループの共通要求フラグは "0" (INSERT_GROUP で送る値)
                grpArr.Add("0");
                Lst_Group.Items.Add(new ListViewItem(grpArr.ToArray()));
            }
        }

        /// <summary>
        /// エラーとなったグループ名を取得する
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        protected virtual string getErrorGroupName(DmsWebRequest req)
        {
            // The first message argument is taken as the failing group name, and a null or
            // whitespace value becomes an empty string.
            string groupName = req.ResMessageArgs[0];
            if (string.IsNullOrWhiteSpace(groupName))
                groupName = string.Empty;
            return groupName;
        }

        /// <summary>
        /// エラーとなったグループ名を赤にする
        /// </summary>
        /// <param name="groupName"></param>
        protected virtual void setErrorColorToGroupName(string groupName)
        {
            // Compares against the name column and colours the name column of the same row,
            // and stops at the first match. Row i of the sheet is taken to show row i of the
            // DataTable.
            for (int i = 0; i < ((DataTable)Spr_GroupName.DataSource).Rows.Count; i++)
            {
                // Names are compared by exact, case-sensitive string equality against each
                // DataTable row's GROUP_NAME.
                if (groupName.Equals(((DataTable)Spr_GroupName.DataSource).Rows[i][$"{TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME}"].ToString()))
                {
                    Spr_GroupName.ActiveSheet.SetActiveCell(i, idxZokuseiGroupName);
                    Spr_GroupName.ActiveSheet.Cells[i, idxZokuseiGroupName].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    break;
                }
            }
        }

        #endregion private Method

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call (disposing true), and the
            // base form is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

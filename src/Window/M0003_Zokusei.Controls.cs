/*
 * Holds the event handlers and setup routines of the attribute configuration form, which edits
 * attribute groups, the items placed in each group, the choice values of an item and a multi-level
 * structure built from group and item pairs. Every server action follows the same sequence: create
 * a DmsWebRequest, set the common and then the per-process parameters for a PROC_TYPE constant,
 * post it, then pass the result to checkRequestSuccess. On success a doRequestComp handler runs;
 * otherwise doRequestFailProc gets the returned result code, or -1 when the post itself returned
 * false. Some handlers await the post, while others read taskPost.Result and so hold the UI thread
 * until the reply arrives. The handlers share the list views' named columns, the _receiveGroupList
 * table, the isTemp flag and the chk_SelectId marker. initForm builds those columns and the spread
 * sheet once, and setEnabledControl then decides which controls the user may touch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Window;
using Velmeren.Common.Log;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using Velmeren.Common.Exception;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    public partial class M0003_Zokusei : DmsBaseForm
    {
        //--------------------------------------------------
        // コントロールイベント
        //--------------------------------------------------
        #region コントロールイベント

        /// <summary>
        /// 「選択肢 追加」ボタン のクリックイベント
        /// </summary>
        protected virtual void Btn_SelectValueNameAdd_Click(object sender, EventArgs e)
        {
            // Every exception raised below goes to ShowException, including the LogicException
            // thrown for a duplicate name, so no error leaves this handler.
            try
            {
                // Runs before the duplicate scan; anything it throws reaches the catch below, and
                // no request is sent.
                ValidateSelectValue();
                // 入力条件チェック
                // ・同名は登録不可
                bool bErr = false;
                // Compares the typed name with the display-name column of every existing choice;
                // string.Equals is ordinal and case-sensitive, so "Red" and "red" both pass.
                foreach (ListViewItem lvi in Lst_SelectValue.Items)
                {
                    // The column is found by its name rather than a fixed position, so reordering
                    // the columns in initListView does not break this lookup; a SubItems index of
                    // 0 is the item's own text.
                    if (lvi.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString()].Index].Text.Equals(Txt_SelectValueName.Text))
                    {
                        bErr = true;
                        break;
                    }
                }
                // A duplicate stops the add before any request is built.
                if (bErr)
                {
                    // The textbox is coloured and focused first so the user sees which field is at
                    // fault when the message appears.
                    Txt_SelectValueName.SetErrorColor();
                    Txt_SelectValueName.Focus();
                    // E0027 is formatted with the localized label of the choice-name field;
                    // ShowException in the catch displays it.
                    throw new LogicException("E0027", DmsLanguage.GetText(LabelId.SelectValueName.ToString()));
                }

                #region TBM_ZOKUSEI_SELECT追加

                // The using block disposes the request once the reply has been handled, on both
                // the success and the failure path.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // The same PROC_TYPE value drives both parameter setters and the success
                    // check, so all three must agree on the insert operation.
                    string PROC_TYPE = PROC_TYPE_INSERT_SELECT;

                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                    // 個別パラメータ設定
                    setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    var taskPost = request.DoPostAsync();
                    // Reading Result blocks until the post finishes; false means the exchange
                    // itself failed and is reported with the code -1.
                    if (taskPost.Result == true)
                    {
                        // 正常処理時の共通処理
                        int resultMessageKbn;
                        // checkRequestSuccess hands back the server's result code through
                        // resultMessageKbn, and that code is passed on to doRequestFailProc when
                        // the check fails.
                        if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                        {
                            // 個別処理
                            doRequestCompProcInsertZokuseiSelect(request);
                        }
                        else
                        {
                            doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                        }
                    }
                    else
                    {
                        //エラー処理
                        doRequestFailProc(request, PROC_TYPE, -1);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Displays both LogicException input errors and unexpected failures from the
                // request pipeline.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 「選択肢 削除」ボタンのクリックイベント
        /// </summary>
        protected async void Btn_SelectValueNameDel_Click(object sender, EventArgs e)
        {
            {
                // With nothing selected in the choice list, the click does nothing.
                if (Lst_SelectValue.SelectedItems.Count > 0)
                {
                    #region TBM_ZOKUSEI_SET削除
                    //＋１（「選択肢」の右隣り）の箇所で、値が未設定の場合は、そのまま削除します。
                    //（初期値が候補値にも登録されていない場合、エラーになるので、その場合は先に値を変更してから削除してもらう。）
                    //＋１の箇所で、値が設定されている場合で、条件３の場合、そのまま削除できる。
                    //＋１の箇所で、値が設定されている場合で、条件１、２の場合、メッセージを出して、それ以上処理できない。

                    string CANDIDATE_VALUE = getShisakuName(); // 現在の管理名称

                    // getShisakuName supplies the current management name; a null name ends the
                    // handler without contacting the server.
                    if (CANDIDATE_VALUE != null)
                    {
                        // The pre-delete check receives the drawing number, document, group,
                        // product name, reference, serial range and candidate value held by the
                        // form; only a non-null result lets the deletion proceed.
                        var result = DmsDelete.DeleteZokuseiSetCheck(this.DrawingNo, this.Bunsho, this.Arg_Bunsho, this.Hinmei,
                                                                     this.Kijun, this.RenbanFrom, this.RenbanTo, CANDIDATE_VALUE);

                        if (result != null)
                        {
                            // Unlike the add handler, this body has no try/catch, so exceptions
                            // from the request are not routed to ShowException here.
                            using (DmsWebRequest request = new DmsWebRequest(this))
                            {
                                string PROC_TYPE = PROC_TYPE_DELETE;

                                // 共通パラメータ設定
                                setCommonWebRequestParameters(request, PROC_TYPE);
                                // 個別パラメータ設定
                                setCustomWebRequestParameters(request, PROC_TYPE);

                                // 送受信
                                var taskPost = request.DoPostAsync();
                                // Although the method is async, the post is read through Result,
                                // so the UI thread waits for the reply.
                                if (taskPost.Result == true)
                                {
                                    // 正常処理時の共通処理
                                    int resultMessageKbn;
                                    if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                                    {
                                        // 個別処理
                                        doRequestCompProcDeleteZokuseiSet(request);
                                    }
                                    else
                                    {
                                        doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                                    }
                                }
                                else
                                {
                                    //エラー処理
                                    doRequestFailProc(request, PROC_TYPE, -1);
                                }
                            }
                        }
                        else
                        {
                            // A null check result ends the handler silently and leaves the choice
                            // list untouched.
                            return;
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 属性リストボックス の選択変更イベント
        /// </summary>
        protected async void Lst_Selectable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The else branch at the end handles a cleared selection by clearing Lst_Selected and
            // disabling the move button.
            if (Lst_Selectable.SelectedItems.Count != 0)
            {
                // Only the first selected item drives the detail panel, even when several are
                // selected.
                ListViewItem items = Lst_Selectable.SelectedItems[0];

                // 追加ボタンの状態
                if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("DRAWING_CLS_CD") ||
                    items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("ARG_KIND_CD") ||
                    items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("HINMEI_KIND_CD"))
                {
                    // Disabled for the fixed items listed above.
                    Btn_MoveLeft.Enabled = false;
                }
                else
                {
                    // Moving is offered only for a single selection; two or more selected items
                    // keep the button disabled.
                    if (Lst_Selectable.SelectedItems.Count == 1)
                    {
                        Btn_MoveLeft.Enabled = true;
                    }
                    else
                    {
                        Btn_MoveLeft.Enabled = false;
                    }
                    // Cmb_Group holds KeyValuePair items whose Value is the group number used in
                    // the filter below.
                    string selectGroup = ((KeyValuePair<string, string>)Cmb_Group.SelectedItem).Value;
                        // DataTable.Select counts group rows other than 0, 137 and 139 whose
                        // number is at or after the selected one; the group number is spliced into
                        // the filter text as a quoted literal, and any match disables the button
                        // even after the enable above.
                        if (_receiveGroupList.Select(TBM_ZOKUSEI_GROUP.GROUP_NO + " NOT IN ('0', '137', '139') and " + TBM_ZOKUSEI_GROUP.GROUP_NO + " >= '" + selectGroup + "'").Length > 0)
                        {
                            Btn_MoveLeft.Enabled = false;
                        }
                }

                // 各種条件設定
                // Get関連を適用
                chk_SelectId = SELECTED_ITEM;
                // Each flag checkbox is first reset to unchecked and disabled, then ticked when
                // the item's flag column equals DmsFlg.ON; it stays disabled, so here it only
                // shows the stored value.
                Chk_Required.Checked = false;
                Chk_Required.Enabled = false;
                // The flag text is compared with DmsFlg.ON exactly; any other value, including
                // empty, leaves the box unchecked.
                if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.REQUIRED_KBN.ToString()].Index].Text.Equals(DmsFlg.ON))
                {
                    Chk_Required.Checked = true;
                }

                // Same reset-then-reflect pattern as Chk_Required, for the numbering display flag.
                Chk_SaibanDisp.Enabled = false;
                Chk_SaibanDisp.Checked = false;
                // Reads SAIBAN_DISP_FLG from the item row by column name.
                if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.SAIBAN_DISP_FLG.ToString()].Index].Text.Equals(DmsFlg.ON))
                {
                    Chk_SaibanDisp.Checked = true;
                }

                // Same pattern for the no-input flag.
                Chk_NotInput.Enabled = false;
                Chk_NotInput.Checked = false;
                // Reads NON_INPUT_FLG from the item row by column name.
                if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.NON_INPUT_FLG.ToString()].Index].Text.Equals(DmsFlg.ON))
                {
                    Chk_NotInput.Checked = true;
                }

                // Same pattern for the select-only flag.
                Chk_OnlySelect.Enabled = false;
                Chk_OnlySelect.Checked = false;
                // Reads ONLY_SELECT_FLG from the item row by column name.
                if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.ONLY_SELECT_FLG.ToString()].Index].Text.Equals(DmsFlg.ON))
                {
                    Chk_OnlySelect.Checked = true;
                }

                // Set関連を適用
                Lst_SelectValue.Items.Clear();

                // 選択肢部分
                chk_SelectId = SELECTABLE_ITEM;
                // The initial value box is disabled whenever a new item is shown; nothing in this
                // handler enables it again.
                Txt_InitValue.Enabled = false;

                // 区分情報の取得
                string KUBUN_ID = items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KUBUN_NO.ToString()].Index].Text;
                // Starts as an empty DataSet so that a failed success check leaves shisakuds
                // non-null but without tables.
                DataSet shisakuds = new DataSet();

                // Loads the choice values that belong to the item's KUBUN_NO, which is sent as
                // KUBUN_ID.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Same load process type as the group combo handler; the extra KUBUN_ID
                    // parameter distinguishes this load.
                    string PROC_TYPE = M0003_Zokusei.PROC_TYPE_LOAD;

                    // Added before the common parameters are set.
                    request.AddWebRequest("KUBUN_ID", KUBUN_ID);

                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                    // 個別パラメータ設定
                    setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    // 後続処理の都合上awaitを利用する
                    var taskPost = await request.DoPostAsync();
                    // Awaited, so the UI stays responsive and the rest of the handler runs after
                    // the reply arrives.
                    if (taskPost == true)
                    {
                        // A response code other than R001 is reported through doRequestFailProc
                        // with R001 as the code, and the handler stops before touching the list.
                        if (request.ResponseCode == eResponseCode.R001)
                        {
                            // 正常処理時の共通処理
                            int resultMessageKbn;
                            // On a failed check, shisakuds keeps its empty default and the result
                            // code decides below whether to continue.
                            if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                            {
                                // 個別処理
                                shisakuds = request.ResponseData;
                            }

                            // Any result other than R001 ends the load quietly, leaving
                            // Lst_SelectValue empty from the Clear call above.
                            if (resultMessageKbn != (int)eResponseResult.R001)
                            {
                                // 選択肢のスプレッド読み込みの場合、対象データ0件は問題ないためエラー表示は行わない
                                // （新規作成画面または残存データなしのため、処理を終了）
                                chk_SelectId = SELECTABLE_ITEM;
                                return;
                            }
                        }
                        else
                        {
                            // Passes R001 explicitly instead of a code returned by the check,
                            // because the check was never run on this path.
                            doRequestFailProc(request, PROC_TYPE, (int)eResponseResult.R001);
                            // Ends without filling the choice list.
                            return;
                        }
                    }
                    else
                    {
                        //エラー処理
                        doRequestFailProc(request, PROC_TYPE, -1);
                        // A transport failure leaves the choice list cleared.
                        return;
                    }
                }

                // ResponseData may be null even after a successful check; the list is then left
                // empty without an error.
                if (shisakuds == null)
                {
                    // 選択肢のスプレッド読み込みの場合、対象データ0件は問題ないためエラー表示は行わない
                    // （新規作成画面または残存データなしのため、処理を終了）
                    chk_SelectId = SELECTABLE_ITEM;
                    return;
                }

                // Each row is mapped by the Lst_SelectValue column names set in initListView
                // (SELECT_ID, SELECT_VALUE, SORT_KEY), so the response table must contain columns
                // with those names or the DataRow indexer throws.
                foreach (DataRow row in shisakuds.Tables[0].Rows)
                {
                    ListViewItem item = new ListViewItem();
                    // The item's own text holds the first column's value and the other columns'
                    // values go into added subitems, so each value sits at its column's index.
                    item.Text = row[Lst_SelectValue.Columns[0].Name].ToString();

                    // Starts at 1 because column 0 is already stored in the item's Text.
                    for (int i = 1; i < Lst_SelectValue.Columns.Count; i++)
                    {
                        item.SubItems.Add(row[Lst_SelectValue.Columns[i].Name].ToString());
                    }

                    // Rows are appended in the order the server returns them; no sorting is
                    // applied here.
                    Lst_SelectValue.Items.Add(item);
                }

                // chk_SelectId is switched between SELECTED_ITEM and SELECTABLE_ITEM around these
                // updates, and every exit from the handler leaves it at SELECTABLE_ITEM.
                chk_SelectId = SELECTABLE_ITEM;

                // 各種条件設定
                // Get関連を適用
                chk_SelectId = SELECTED_ITEM;

                // Clears the selection in the list of items already placed, so only one of the two
                // lists shows a selection.
                Lst_Selected.SelectedIndices.Clear();
                chk_SelectId = SELECTABLE_ITEM;
            }
            else
            {
                // With no selectable item chosen, the placed list also loses its selection.
                Lst_Selected.SelectedIndices.Clear();

                // Nothing to move, so the move button is disabled.
                Btn_MoveLeft.Enabled = false;

                chk_SelectId = SELECTABLE_ITEM;
            }
        }

        /// <summary>
        /// 「属性 削除<」ボタンのクリックイベント
        /// </summary>
        protected async void Btn_MoveLeft_Click(object sender, EventArgs e)
        {
            // Counts the selected items that pass the checks below; it is compared with the
            // selection count after the server call.
            int cnt = 0;

            // 選択した項目が課題管理番号もしくは図面管理番号
            // もしくは受託番号か組図番号もしくは試作場所の場合にエラーとする
            if (Lst_Selectable.SelectedItems.Count > 0)
            {
                // Each selected item is checked; for a movable item, the group test below can end
                // the handler early.
                foreach (ListViewItem items in Lst_Selectable.SelectedItems)
                {
                    // 選択した項目が詳細部図番の上位の場合、選択テーブル数にかかわらず、削除不可とする
                    if (items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("DRAWING_CLS_CD") ||
                        items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("ARG_KIND_CD") ||
                        items.SubItems[Lst_Selectable.Columns[TBM_ZOKUSEI_KOMOKU.KOMOKU_NO.ToString()].Index].Text.Equals("HINMEI_KIND_CD"))
                    {
                        // The fixed items are counted without the group test.
                        cnt += 1;
                    }
                    else
                    {
                        // The selected group number from Cmb_Group is the lower bound for the
                        // group filter below.
                        string selectGroup = ((KeyValuePair<string, string>)Cmb_Group.SelectedItem).Value;
                        // When no group row other than 0, 137 and 139 is at or after the selected
                        // group, the handler returns at once, before any request or message.
                        if (_receiveGroupList.Select(TBM_ZOKUSEI_GROUP.GROUP_NO + " NOT IN ('0', '137', '139') and " + TBM_ZOKUSEI_GROUP.GROUP_NO + " >= '" + selectGroup + "'").Length == 0)
                        {
                            // Leaves the handler with the selection unchanged and no server call.
                            return;
                        }
                        else
                        {
                            // A movable item with a later group is counted as valid.
                            cnt += 1;
                        }
                    }
                }

                // 属性の削除前にTBM_ZOKUSEI_SETの登録データについて面付整理図番と連番重複チェックをする
                chk_SelectId = SELECTED_ITEM;
                // Posts the set-delete process, which checks the stored TBM_ZOKUSEI_SET data
                // before the item is taken out.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Same process type that Btn_MoveRight_Click uses.
                    string PROC_TYPE = M0003_Zokusei.PROC_TYPE_DELETE_SET;

                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                        // 個別パラメータ設定
                        setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    // 後続処理の都合上awaitを利用する
                    var taskPost = await request.DoPostAsync();
                    // Only a true result is handled; a false post result falls through to the
                    // count check with no failure call.
                    if (taskPost == true)
                    {
                        // 正常処理時の共通処理
                        int resultMessageKbn;
                        // On success the shared completion handler for set deletion runs, the same
                        // one the other delete paths use.
                        if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                        {
                            // 個別処理
                            doRequestCompProcDeleteZokuseiSet(request);
                        }
                        else
                        {
                            // The server's result code is passed on as the failure reason.
                            doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                        }
                    }
                }
                // SelectedItems is read again after the await, so the comparison uses the
                // selection as it stands once the reply has been handled.
                if (cnt!=Lst_Selectable.SelectedItems.Count)
                {
                    // E0021 is shown when the counts differ.
                    base.ShowMessage("E0021");
                    // Only the first selected item is deselected, and only when a selection still
                    // exists.
                    if (Lst_Selectable.SelectedItems.Count != 0)
                    {
                        ListViewItem items = Lst_Selectable.SelectedItems[0];
                        // Setting Selected to false raises the list's selection change again,
                        // which runs Lst_Selectable_SelectedIndexChanged.
                        items.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// 「→」ボタンのクリックイベント
        /// </summary>
        protected void Btn_MoveRight_Click(object sender, EventArgs e)
        {
            // Exceptions from building or posting the request go to ShowException below.
            try
            {
                #region TBM_ZOKUSEI_SET削除
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Uses the same set-delete process as Btn_MoveLeft_Click but without its item
                    // and group checks.
                    string PROC_TYPE = PROC_TYPE_DELETE_SET;

                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                    // 個別パラメータ設定
                    setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    var taskPost = request.DoPostAsync();
                    // Reads Result synchronously; a false result has no else branch, so nothing is
                    // reported for it here.
                    if (taskPost.Result == true)
                    {
                        // 正常処理時の共通処理
                        int resultMessageKbn;
                        // A successful check leads to doRequestCompProcDeleteZokuseiSet.
                        if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                        {
                            // 個別処理
                            doRequestCompProcDeleteZokuseiSet(request);
                        }
                        else
                        {
                            // Failures reported by the server go through the common failure
                            // handler with their result code.
                            doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Displays any exception raised while the set-delete request was built, sent or
                // handled.
                ShowException(ex);
            }
        }

        /// <summary>
        /// 属性グループ コンボボックスの変更時のチェック
        /// </summary>
        protected async void Cmb_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
			String GROUP_NO;
			// A null selection, as after a cleared combo, ends the handler before any request.
			if (Cmb_Group.SelectedItem != null)
			{
				// The Value of the KeyValuePair is the group number sent to the server.
				GROUP_NO = ((KeyValuePair<string, string>)Cmb_Group.SelectedItem).Value;
			}
			else 
			{
				return;
			}

			// Stays without tables when the request fails, so the two flag checks below are
			// skipped in that case.
			DataSet ds = new DataSet();
			using (DmsWebRequest request = new DmsWebRequest(this))
			{
				string PROC_TYPE = PROC_TYPE_LOAD;

				// GROUP_NO is added before the common parameters, as KUBUN_ID is in the item
				// handler.
				request.AddWebRequest("GROUP_NO", GROUP_NO);

				// 共通パラメータ設定
				setCommonWebRequestParameters(request, PROC_TYPE);
				// 個別パラメータ設定
				setCustomWebRequestParameters(request, PROC_TYPE);

				// 送受信
				// 後続処理の都合上awaitを利用する
				var taskPost = await request.DoPostAsync();
				// Awaited, so the checks below run once the reply is in.
				if (taskPost == true)
				{
					// 正常処理時の共通処理
					int resultMessageKbn;
					// Only a successful check copies data into ds.
					if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
					{
						// 個別処理
						ds.Tables.Add(request.ResponseData.Tables["Table1"].Copy());
					}
					else
					{
						// The server's result code is reported and ds stays empty.
						doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
					}
				}
				else
				{
					//エラー処理
					doRequestFailProc(request, PROC_TYPE, -1);
				}
			}

			// Tests only the first row of the loaded group; both flag columns must hold "1" for
			// the handler to go on.
			if (ds.Tables.Count > 0)
			{
				// First flag column; any value other than "1", including empty, ends the handler.
				if (!ds.Tables[0].Rows[0]["表題欄表示対象"].ToString().Equals("1"))
				{
					return;
				}

				// Second flag column, tested the same way.
				if (!ds.Tables[0].Rows[0]["表題欄記載対象"].ToString().Equals("1"))
				{
					return;
				}
			}

			// Deselects every item in the choice list before the index scan below.
			Lst_SelectValue.SelectedItems.Clear();
            // itmIndex1 and itmIndex2 hold the index of the last selected row in each of the two
            // item groups tested below; 0 also stands for not found.
            int itmIndex1 = 0,itmIndex2=0;
            // izuNo1 and izuNo2 hold the rows of DRAWING_CLS_CD and ARG_KIND_CD, with 0 as the
            // default.
            int izuNo1 = 0, izuNo2 = 0;
            // Set when any selected row is SET_NO_1, HINMEI_NO or RENBAN.
            bool blnFlg = false;
            // Ends as the index of the last selected row visited in the loop.
            int itmIndex = 0;
          
            // The else branch handles the case with no selected choice row.
            if (Lst_SelectValue.SelectedItems.Count > 0)
            {
                foreach (ListViewItem items in Lst_SelectValue.SelectedItems)
                {
                    itmIndex = items.Index;
                    // The item-number column is looked up by name for each row.
                    if (Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index >= 0)
                    {
                        if (items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "DRAWING_CLS_CD")
                        {
                            izuNo1 = items.Index;
                        }
                        if (items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "ARG_KIND_CD")
                        {
                            izuNo2 = items.Index;
                        }

                        // Any one of these three item numbers among the selection sets blnFlg.
                        if (items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "SET_NO_1" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "HINMEI_NO" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "RENBAN")
                        {
                            blnFlg = true;
                        }
                        // The last selected row among these three item numbers is recorded in
                        // itmIndex1.
                        if (items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "DRAWING_NO_1" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "CHK_FLG" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "ARG_NO")
                        {
                            itmIndex1 = items.Index;
                        }
                        // The last selected row among these three item numbers is recorded in
                        // itmIndex2.
                        if (items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "DRAWING_NO_2" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "ARG_KIND_CD2" || items.SubItems[Lst_SelectValue.Columns[TBM_ZOKUSEI_SELECT.KOMOKU_NO.ToString()].Index].Text == "HINMEI_NAME")
                        {
                            itmIndex2 = items.Index;
                        }
                    }

                    // Each row is deselected as soon as it has been scanned.
                    items.Selected = false;
                }
                // Applies when neither fixed item was found at a nonzero index and one of the
                // numbering items is selected; at index 0 E0272 is shown, otherwise the index
                // moves up one row, so for example 3 becomes 2.
                if (izuNo1 == 0 && izuNo2 == 0 && blnFlg)
                {
                    if (itmIndex == 0)
                    {
                        base.ShowMessage("E0272", "面");
                        return;
                    }
                    else
                    {
                        itmIndex = itmIndex - 1;
                    }
                }
                else if (izuNo1 == 1 && itmIndex == 0)
                {
                    base.ShowMessage("E0272", "面");
                    return;
                }
                else if (izuNo2 == 1 && itmIndex == 0)
                {
                    base.ShowMessage("E0272", "面");
                    return;
                }
              
                // A first-group item in row 1 with itmIndex at 0 also stops with E0272.
                if (itmIndex1 == 1 && itmIndex == 0)
                {
                    base.ShowMessage("E0272", "面");
                    return;
                }
                // Same rule for the second item group.
                if (itmIndex2 == 1 && itmIndex == 0)
                {
                    base.ShowMessage("E0272", "面");
                    return;
                }              
                // Holds only when itmIndex1 is exactly 1, for example 1 - 1 = 0, and one of the
                // numbering items is selected.
                if (itmIndex1 > 0 && (itmIndex1 - 1) == 0 && blnFlg)
                {
                    base.ShowMessage("E0272", "面");
                    return;
                }

            }
            else
            {
                // Group numbers 132 and 133, or an empty selectable list, end the handler early.
                if (GROUP_NO == "132" || GROUP_NO == "133"|| (Lst_Selectable.Items.Count==0))
                {
                    return;
                }
            }


        }

        #region 回租ボタンのクリックイベント
        #endregion

        #region 回租構成を登録ボタンのクリックイベント
        /// <summary>
        /// 回租登録ボタンクリックイベント
        /// </summary>
        protected async void Btn_Kaiso_Regist_Click(object sender, EventArgs e)
        {
            // Both the first group combo and the first item combo must have a selection; otherwise
            // the click does nothing.
            if (Cmb_Group1.SelectedIndex < 0 || Cmb_Komoku1.SelectedIndex < 0)
            {
                return;
            }

            // Receives copies of Table1 and Table2, which become ds.Tables[0] and ds.Tables[1].
            DataSet ds = new DataSet();
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // The structure check process returns the tables examined below.
                string PROC_TYPE = PROC_TYPE_CHK_KAISO;

                // 共通パラメータ設定
                setCommonWebRequestParameters(request, PROC_TYPE);
                // 個別パラメータ設定
                setCustomWebRequestParameters(request, PROC_TYPE);

                // 送受信
                // 後続処理の都合上awaitを利用する
                var taskPost = await request.DoPostAsync();
                // The post is awaited; a false result stops the handler after reporting -1.
                if (taskPost == true)
                {
                    // 正常処理時の共通処理
                    int resultMessageKbn;
                    if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                    {
                        // 個別処理
                        ds.Tables.Add(request.ResponseData.Tables["Table1"].Copy());
                        // Table2 becomes ds.Tables[1], which the loop below reads row by row
                        // alongside Table1.
                        ds.Tables.Add(request.ResponseData.Tables["Table2"].Copy());
                    }
                    else
                    {
                        // A failed check stops registration after reporting the server's result
                        // code.
                        doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                        return;
                    }
                }
                else
                {
                    //エラー処理
                    doRequestFailProc(request, PROC_TYPE, -1);
                    return;
                }
            }

            // With no rows the checks and the later requests are skipped and the handler ends.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A non-blank value in any of the four numbering columns of the first row blocks
                // registration with E0274.
                if (!string.IsNullOrWhiteSpace(ds.Tables[0].Rows[0]["SET_NO_1_VALUE"].ToString()) ||
                    !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[0]["SET_NO_2_VALUE"].ToString()) ||
                    !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[0]["HINMEI_NO_VALUE"].ToString()) ||
                    !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[0]["RENBAN_VALUE"].ToString()))
                {
                    base.ShowMessage("E0274", "面付整理図番(挿図情報)");
                    return;
                }

                // Set once a row has values in both compared columns; the first such row ends the
                // scan.
                bool isTargetChecked = false;
                // Reads ds.Tables[1] with the same row index as ds.Tables[0], so Table2 must have
                // at least as many rows as Table1 or the indexer throws.
                for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                {
                    // 上位図番が入力されていて、且つ、上位図番が指定されていない行の場合
                    if (!string.IsNullOrWhiteSpace(ds.Tables[1].Rows[i]["DRAWING_NO_1_VALUE"].ToString()) &&
                        !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[i]["DRAWING_NO_VALUE"].ToString()))
                    {
                        isTargetChecked = true;
                        break;
                    }
                }

                // When no row passes, E0275 is shown and nothing is registered.
                if (!isTargetChecked)
                {
                    base.ShowMessage("E0275");
                    return;
                }

                // A single row whose ERROR_LEVEL equals DmsFlg.ERROR stops the handler with the
                // Q003 message.
                for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                {
                    // エラーレベルで該当のルートが戻ってきている場合
                    if (DmsFlg.ERROR.Equals(ds.Tables[0].Rows[i]["ERROR_LEVEL"].ToString()))
                    {
                        // The message is chosen by the numeric value of eResponseResult.Q003.
                        base.ShowMessage((int)eResponseResult.Q003);
                        return;
                    }
                }

                int recordNo;
                List<Dictionary<string, object>> param;

                // The drawing-number request runs only after every check above has passed.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Fetches the drawing-number record count.
                    string PROC_TYPE = PROC_TYPE_DRAWING_NO_SELECT;

                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                    // 個別パラメータ設定
                    setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    var taskPost = request.DoPostAsync();
                    // This request and the next read Result synchronously, so the UI thread waits
                    // for each reply in turn.
                    if (taskPost.Result == true)
                    {
                        // 正常処理時の共通処理
                        int resultMessageKbn;
                        // Only a successful check reads the count.
                        if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                        {
                            // 個別処理
                            recordNo = int.Parse(request.ResponseData.Tables["RecordNo"].Rows[0]["DRAWING_NO_RECORD"].ToString());
                        }
                        else
                        {
                            // A failed check ends the handler before the structure lookup.
                            doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                            return;
                        }
                    }
                    else
                    {
                        //エラー処理
                        doRequestFailProc(request, PROC_TYPE, -1);
                        return;
                    }
                }

                // 現在登録済みの回租情報を取得
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    // Loads the structure entries already registered.
                    string PROC_TYPE = PROC_TYPE_KAISO_SELECT;
                    // 共通パラメータ設定
                    setCommonWebRequestParameters(request, PROC_TYPE);
                    // 個別パラメータ設定
                    setCustomWebRequestParameters(request, PROC_TYPE);

                    // 送受信
                    var taskPost = request.DoPostAsync();
                    if (taskPost.Result == true)
                    {
                        // 正常処理時の共通処理
                        int resultMessageKbn;
                        // Only a successful check reads the registered entries.
                        if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                        {
                            // 個別処理
                            param = doRequestCompProcCheckKaiso(request, "1");
                        }
                        else
                        {
                            // A failed check ends the handler after reporting the server's result
                            // code.
                            doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                            return;
                        }
                    }
                    else
                    {
                        //エラー処理
                        doRequestFailProc(request, PROC_TYPE, -1);
                        return;
                    }
                }
            }
        }
        #endregion
        #endregion

        //--------------------------------------------------
        // 初期化関連メソッド
        //--------------------------------------------------
        #region 初期化関連メソッド

        /// <summary>
        /// フォーム固有の初期化処理を行います。
        /// </summary>
        protected void initForm()
        {
            // Both buttons start visible; setEnabledControl may hide them again based on the group
            // configuration.
            Btn_GroupUp.Visible = true;
            Btn_GroupDown.Visible = true;

            // Captions come from DmsLanguage by label id, so each label follows the current
            // display language.
            Chk_Shonin.Text = DmsLanguage.GetText(LabelId.ZokuseiPublicTemp.ToString());
            TabPage_ZokuseiGroup.Text = DmsLanguage.GetText(LabelId.AttrGroup.ToString());
            Grp_GroupName.Text = DmsLanguage.GetText(LabelId.GroupName.ToString());
            TabPage_Komoku.Text = DmsLanguage.GetText(LabelId.Item.ToString());
            Grp_Selected.Text = DmsLanguage.GetText(LabelId.SelectedItem.ToString());
            Chk_Required.Text = DmsLanguage.GetText(LabelId.RequiredInput.ToString());
            Chk_SaibanDisp.Text = DmsLanguage.GetText(LabelId.M0004SaibanDisp.ToString());
            Chk_NotInput.Text = DmsLanguage.GetText(LabelId.MInputProhibited.ToString());
            Chk_OnlySelect.Text = DmsLanguage.GetText(LabelId.OnlySelect.ToString());
            Grp_Selectable.Text = DmsLanguage.GetText(LabelId.SelectableItem.ToString());
            Grp_SelectValueName.Text = DmsLanguage.GetText(LabelId.SelectValueName.ToString());
            TabPage_Kaiso.Text = DmsLanguage.GetText(LabelId.CoverSystem.ToString());

            // ListView部分初期化
            initListView();

            // SpreadSheet部分初期化
            initSpread();

            // 挿図情報の初期化処理を行います
            Cmb_Komoku1.SelectedIndex = -1;
            // Clears the item combos of the five structure levels; the group combos are cleared in
            // disableTabKaiso.
            Cmb_Komoku2.SelectedIndex = -1;
            Cmb_Komoku3.SelectedIndex = -1;
            Cmb_Komoku4.SelectedIndex = -1;
            Cmb_Komoku5.SelectedIndex = -1;

            // 領域の初期化処理を行います
            Lst_Selected.Items.Clear();
            // initListView has already run, so the columns exist when the lists are cleared.
            Lst_Selectable.Items.Clear();
            Lst_SelectValue.Items.Clear();
            Chk_Required.Checked = false;
            Chk_SaibanDisp.Checked = false;
            Chk_NotInput.Checked = false;
            Chk_OnlySelect.Checked = false;
            Txt_InitValue.Text = String.Empty;
            Txt_SelectValueName.Text = String.Empty;
            Tree_KaisoPreview.Nodes.Clear();
            // The numbering display checkbox is shown only when OptionSettings.IsSaiban() is true.
            Chk_SaibanDisp.Visible = OptionSettings.IsSaiban();
            Chk_EditableWithoutCheckout.Checked = false;
            // The caption is set after the state is reset, like the other localized captions.
            Chk_EditableWithoutCheckout.Text = DmsLanguage.GetText(LabelId.EditableWithoutCheckout.ToString());
        }

        /// <summary>
        /// コントロールへの初期表示を初期化します。
        /// </summary>
        protected void initListView()
        {
            // グループ
            Lst_Group.View = View.Details;
            // Each list view uses details view, full-row selection and no header, and keeps the
            // selection visible when focus leaves (HideSelection = false).
            Lst_Group.FullRowSelect = true;
            Lst_Group.HeaderStyle = ColumnHeaderStyle.None;
            Lst_Group.HideSelection = false;
            // Zero-width columns are hidden but still carry values that the handlers read by
            // column name.
            ColumnHeader Col1_Zokusei = new ColumnHeader();
            Col1_Zokusei.Name = TBM_ZOKUSEI_GROUP.GROUP_ID.ToString();
            Col1_Zokusei.Width = 0;

            ColumnHeader Col2_Zokusei = new ColumnHeader();
            Col2_Zokusei.Name = TBM_ZOKUSEI_GROUP_NAME.GROUP_NAME.ToString();
            // The only visible column is as wide as the client area minus the default vertical
            // scrollbar width, so it does not overflow when a vertical scrollbar appears.
            Col2_Zokusei.Width = Lst_Group.ClientSize.Width - new VScrollBar().Width;

            ColumnHeader Col3_Zokusei = new ColumnHeader();
            Col3_Zokusei.Name = TBM_ZOKUSEI_GROUP.GROUP_NO.ToString();
            Col3_Zokusei.Width = 0;

            ColumnHeader Col4_Zokusei = new ColumnHeader();
            Col4_Zokusei.Name = TBM_ZOKUSEI_GROUP.COMMON_FLG.ToString();
            Col4_Zokusei.Width = 0;

            ColumnHeader[] colHeaderZokuseiRegTable = { Col1_Zokusei, Col2_Zokusei, Col3_Zokusei, Col4_Zokusei };
            // AddRange appends, so calling initListView a second time would add duplicate columns;
            // initForm is expected to run once per form.
            Lst_Group.Columns.AddRange(colHeaderZokuseiRegTable);

            // 選択項目
            Lst_Selected.View = View.Details;
            Lst_Selected.FullRowSelect = true;
            Lst_Selected.HeaderStyle = ColumnHeaderStyle.None;
            Lst_Selected.HideSelection = false;
            // The placed-item list holds 18 columns, and only the item name is visible.
            ColumnHeader Col1_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col1_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.ZOKUSEI_SET_ID.ToString();
            Col1_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col3_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col3_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString();
            Col3_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col4_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col4_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.REQUIRED_FLG.ToString();
            Col4_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col6_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col6_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.KOMOKU_NO.ToString();
            Col6_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col8_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col8_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.INIT_VALUE.ToString();
            Col8_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col9_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col9_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.SORT_KEY.ToString();
            Col9_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col10_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col10_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_KOMOKU.SYSTEM_FIX_FLG.ToString();
            Col10_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col11_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col11_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.CANDIDATE_VALUE.ToString();
            Col11_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col10_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col10_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString();
            // The name column fills the visible width in the same way as in the group list.
            Col10_TBM_ZOKUSEI_KOMOKU.Width = Lst_Selected.ClientSize.Width - new VScrollBar().Width;

            ColumnHeader Col11_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col11_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString();
            Col11_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col12_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col12_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.LIST_EDIT_TARGET_FLG.ToString();
            Col12_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col13_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col13_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_SET.KOMOKU_ID.ToString();
            Col13_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col14_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col14_TBM_ZOKUSEI_KOMOKU.Name = TBM_KUBUN.KUBUN_ID.ToString();
            Col14_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col15_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col15_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.KUBUN_NO.ToString();
            Col15_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col16_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col16_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.IN_FLG.ToString();
            Col16_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col17_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col17_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.LENGTH.ToString();
            Col17_TBM_ZOKUSEI_KOMOKU.Width = 0;

            // 並び替えで送る更新日時 (属性項目設定・属性項目)
            ColumnHeader Col18_TBM_ZOKUSEI_SET = new ColumnHeader();
            // The two update timestamps are kept in hidden columns and sent when the order
            // changes.
            Col18_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.SET_UPDATE_DATETIME.ToString();
            Col18_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader Col19_TBM_ZOKUSEI_SET = new ColumnHeader();
            Col19_TBM_ZOKUSEI_SET.Name = TBM_ZOKUSEI_SET.KOMOKU_UPDATE_DATETIME.ToString();
            Col19_TBM_ZOKUSEI_SET.Width = 0;

            ColumnHeader[] colHeaderZokuseiSelectedItemTable
                = { Col1_TBM_ZOKUSEI_SET
                    , Col3_TBM_ZOKUSEI_SET
                    , Col4_TBM_ZOKUSEI_SET
                    , Col6_TBM_ZOKUSEI_SET
                    , Col8_TBM_ZOKUSEI_SET
                    , Col9_TBM_ZOKUSEI_SET
                    , Col10_TBM_ZOKUSEI_SET
                    , Col11_TBM_ZOKUSEI_SET
                    , Col10_TBM_ZOKUSEI_KOMOKU
                    , Col11_TBM_ZOKUSEI_KOMOKU
                    , Col12_TBM_ZOKUSEI_SET
                    , Col13_TBM_ZOKUSEI_KOMOKU
                    , Col14_TBM_ZOKUSEI_KOMOKU
                    , Col15_TBM_ZOKUSEI_KOMOKU
                    , Col16_TBM_ZOKUSEI_KOMOKU
                    , Col17_TBM_ZOKUSEI_KOMOKU
                    , Col18_TBM_ZOKUSEI_SET
                    , Col19_TBM_ZOKUSEI_SET
            };
            // The array order fixes each column's position: the first column is stored in the item
            // Text and the rest in SubItems.
            Lst_Selected.Columns.AddRange(colHeaderZokuseiSelectedItemTable);

            // 属性
            Lst_Selectable.View = View.Details;
            Lst_Selectable.FullRowSelect = true;
            Lst_Selectable.HeaderStyle = ColumnHeaderStyle.None;
            Lst_Selectable.HideSelection = false;
            ColumnHeader Col1_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            // The selectable list carries five columns, and only the item name is visible.
            Col1_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_SET.KOMOKU_ID.ToString();
            Col1_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col3_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col3_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU_NAME.KOMOKU_NAME.ToString();
            Col3_TBM_ZOKUSEI_KOMOKU.Width = Lst_Selectable.ClientSize.Width - new VScrollBar().Width;

            ColumnHeader Col9_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col9_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.ONLY_SELECT_FLG.ToString();
            Col9_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col18_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col18_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.NON_INPUT_FLG.ToString();
            Col18_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader Col19_TBM_ZOKUSEI_KOMOKU = new ColumnHeader();
            Col19_TBM_ZOKUSEI_KOMOKU.Name = TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString();
            Col19_TBM_ZOKUSEI_KOMOKU.Width = 0;

            ColumnHeader[] colHeaderZokuseiSelectableItemTable
                = { Col1_TBM_ZOKUSEI_KOMOKU
                    , Col3_TBM_ZOKUSEI_KOMOKU
                    , Col9_TBM_ZOKUSEI_KOMOKU
                    , Col18_TBM_ZOKUSEI_KOMOKU
                    , Col19_TBM_ZOKUSEI_KOMOKU
            };
            // The flag columns added here keep the hidden fields that belong to each selectable
            // item.
            Lst_Selectable.Columns.AddRange(colHeaderZokuseiSelectableItemTable);

            // 候補値
            Lst_SelectValue.View = View.Details;
            Lst_SelectValue.FullRowSelect = true;
            Lst_SelectValue.HeaderStyle = ColumnHeaderStyle.None;
            Lst_SelectValue.HideSelection = false;
            ColumnHeader Col1_TBM_ZOKUSEI_SELECT = new ColumnHeader();
            // SELECT_ID is column 0, so in the choice list it is stored in the item's Text.
            Col1_TBM_ZOKUSEI_SELECT.Name = TBM_ZOKUSEI_SELECT.SELECT_ID.ToString();
            Col1_TBM_ZOKUSEI_SELECT.Width = 0;

            ColumnHeader Col2_TBM_ZOKUSEI_SELECT = new ColumnHeader();
            Col2_TBM_ZOKUSEI_SELECT.Name = TBM_ZOKUSEI_SELECT.SELECT_VALUE.ToString();
            // The display name column is the only visible one. SELECT_ID and SORT_KEY travel
            // alongside it hidden.
            Col2_TBM_ZOKUSEI_SELECT.Width = Lst_SelectValue.ClientSize.Width - new VScrollBar().Width;

            ColumnHeader Col3_TBM_ZOKUSEI_SELECT = new ColumnHeader();
            Col3_TBM_ZOKUSEI_SELECT.Name = TBM_ZOKUSEI_SELECT.SORT_KEY.ToString();
            Col3_TBM_ZOKUSEI_SELECT.Width = 0;

            ColumnHeader[] colHeaderZokuseiSelectTable = { Col1_TBM_ZOKUSEI_SELECT, Col2_TBM_ZOKUSEI_SELECT, Col3_TBM_ZOKUSEI_SELECT };
            // These three names must match the response columns that
            // Lst_Selectable_SelectedIndexChanged copies into the list.
            Lst_SelectValue.Columns.AddRange(colHeaderZokuseiSelectTable);
        }

        /// <summary>
        /// Spreadの初期化処理を行います。
        /// </summary>
        protected void initSpread()
        {
            // 属性グループ名
            FarPoint.Win.Spread.SheetView sheet = this.Spr_GroupName.ActiveSheet;

            // スプレッドシートの表示範囲をクリアする
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // 行ヘッダを表示しない
            sheet.RowHeader.Visible = false;

            // 列ヘッダを表示しない
            sheet.ColumnHeader.Visible = false;

            // 列数を指定する
            sheet.ColumnCount = listConfAry_ZokuseiGroupName.GetLength(0);

            // 列幅を自動変更しないのに必要な処理
            sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

            // 列自動生成機能をFalseに設定
            sheet.AutoGenerateColumns = false;

            // DataTable生成
            DataTable dt = new DataTable();

            // スプレッドの行全体選択キャンセル
            Spr_GroupName.PaintSelectionHeader = false;

            // カスタム ヘッダ描画を作成
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer er = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            // Turning visual styles off makes the header draw with the system colours passed to
            // the renderer above.
            er.VisualStyles = FarPoint.Win.VisualStyles.Off;

            // スプレッドの一行目をカスタム ヘッダ描画にセットする
            sheet.ColumnHeader.DefaultStyle.Renderer = er;

            // Each row of listConfAry_ZokuseiGroupName describes one sheet column: [i,0] is the
            // label id, [i,1] the data column name, [i,2] the width and [i,3] "1" when the column
            // is shown.
            for (int i = 0; i < listConfAry_ZokuseiGroupName.GetLength(0); i++)
            {
                // 表示対象の場合
                if (listConfAry_ZokuseiGroupName[i, 3].Equals("1"))
                {
                    // 列ヘッダのテキストを設定する
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText( listConfAry_ZokuseiGroupName[i, 0] );

                    // 左揃えを設定する
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

                    // 列幅を設定する
                    sheet.SetColumnWidth(i, Int32.Parse(listConfAry_ZokuseiGroupName[i, 2]));
                }
                else
                {
                    // 表示対象外の場合
                    sheet.Columns[i].Visible = false;
                }

                // The sheet column and the DataTable column share the name from [i,1], so the
                // DataSource bound after the loop fills each column by name.
                sheet.BindDataColumn(i, listConfAry_ZokuseiGroupName[i, 1]);

                // 列数分のデータテーブルを生成
                // カラム生成
                dt.Columns.Add(new DataColumn(listConfAry_ZokuseiGroupName[i, 1]));

                // MLIDは入力不可とする
                if (listConfAry_ZokuseiGroupName[i, 0].ToString().Equals(LabelId.MultiLanguageID.ToString()))
                {
                    // Only the multi-language id column is made read-only.
                    sheet.Columns[i].Locked = true;
                    // That column is also skipped when tabbing.
                    sheet.Columns[i].TabStop = false;
                }

                // The same label test is repeated to record the column index.
                if (listConfAry_ZokuseiGroupName[i, 0].ToString().Equals(LabelId.MultiLanguageID.ToString()))
                {
                    // Holds the index only when a matching configuration row exists; otherwise the
                    // field keeps its previous value.
                    idxZokuseiGroupNameLanguage = i;
                }

                // The group-name column also gets an explicit text cell type.
                if (listConfAry_ZokuseiGroupName[i, 0].ToString().Equals(LabelId.GroupName.ToString()))
                {
                    idxZokuseiGroupName = i;// 属性グループ名のインデックス番号を保持する
                    // Sets a text cell type on the group-name column.
                    sheet.Columns[i].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                }

            }
            // データバインド
            sheet.DataSource = dt;

        }

        /// <summary>
        /// グループリストにデータを設定します。
        /// </summary>
        protected virtual bool setGroupList()
        {
            // Becomes true only after a successful check, so a transport failure or a failed check
            // both return false.
            bool Successsful = false;
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                string PROC_TYPE = PROC_TYPE_LOAD;

                // 共通パラメータ設定
                setCommonWebRequestParameters(request, PROC_TYPE);
                // 個別パラメータ設定
                setCustomWebRequestParameters(request, PROC_TYPE);

                // 送受信
                var taskPost = request.DoPostAsync(true);

                // サーバーからのレスポンスをチェック
                if (taskPost.Result == true)
                {
                    // 正常処理時の共通処理
                    int resultMessageKbn;
                    // On success the flag is set before the completion handler runs.
                    if (checkRequestSuccess(request, PROC_TYPE, out resultMessageKbn))
                    {
                        // 個別処理
                        Successsful = true;
                        // doRequestCompProcInit fills the form from the load response.
                        doRequestCompProcInit(request);
                    }
                    else
                    {
                        // Reports the server's result code and leaves the return value false.
                        doRequestFailProc(request, PROC_TYPE, resultMessageKbn);
                    }
                }
            }
            // Callers use the result to learn whether the initial load succeeded.
            return Successsful;

        }

        /// <summary>
        /// コントロールの有効／無効を設定します
        /// </summary>
        protected virtual void setEnabledControl()
        {
            // Applies the base form's enabled state first; everything below only disables or hides
            // on top of it, except Spr_GroupName and Btn_GroupAdd.
            base.SetEnabled(true, false);

            // システム設定と属性グループ数を元に完全無効化
            if (OptionSettings.IsDisableGroupConfig())
            {
                // With the option set, the reorder buttons are hidden when at most one group row
                // has group number 0.
                if (_receiveGroupList.Select(TBM_ZOKUSEI_GROUP.GROUP_NO + " ='0'").Length <= 1)
                {
                    // 無効化するボタンは非表示にする。
                    Btn_GroupUp.Hide();
                    // Hidden rather than disabled, so they take no space for the user.
                    Btn_GroupDown.Hide();
                }
            }

            #region 権限チェック
            // Without isTemp every editing control is disabled, including Btn_Cancel, which the
            // other branch leaves as it is.
            if (!isTemp)
            {
                // Group reorder and delete buttons are disabled.
                Btn_GroupUp.Enabled = false;
                Btn_GroupDown.Enabled = false;
                Btn_GroupDelete.Enabled = false;

                // The group-name sheet and its change and add buttons are disabled.
                Spr_GroupName.Enabled = false;
                Btn_GroupChange.Enabled = false;
                Btn_GroupAdd.Enabled = false;

                // The public-template checkbox and the item reorder buttons are disabled.
                Chk_Shonin.Enabled = false;
                Btn_KomokuUp.Enabled = false;
                Btn_KomokuDown.Enabled = false;

                // Item flag boxes, the initial value and the change and cancel buttons are
                // disabled.
                Chk_Required.Enabled = false;
                Chk_SaibanDisp.Enabled = false;
                Chk_NotInput.Enabled = false;
                Txt_InitValue.Enabled = false;
                Btn_KomokuChange.Enabled = false;
                Btn_KomokuCancel.Enabled = false;

                // All choice-value controls are disabled.
                Chk_OnlySelect.Enabled = false;
                Lst_SelectValue.Enabled = false;
                Btn_SelectValueUp.Enabled = false;
                Btn_SelectValueDown.Enabled = false;
                Txt_SelectValueName.Enabled = false;
                Btn_SelectValueNameChange.Enabled = false;
                Btn_SelectValueNameAdd.Enabled = false;
                Btn_SelectValueNameDel.Enabled = false;

                // Both move buttons are disabled.
                Btn_MoveLeft.Enabled = false;
                Btn_MoveRight.Enabled = false;

                // The selectable list is disabled too, so no selection events come from it.
                Lst_Selectable.Enabled = false;
                // Also clears the structure combos and the preview tree, not only disabling them.
                disableTabKaiso();

                // The reflect and cancel buttons and the checkout option are disabled.
                Btn_ReflectionSystem.Enabled = false;
                Btn_Cancel.Enabled = false;
                // Editing without checkout cannot be toggled.
                Chk_EditableWithoutCheckout.Enabled = false;
            }
            else
            {
                ///「■■属性グループ■■」ALL
                //上へボタン＝使用不可
                Btn_GroupUp.Enabled = false;

                //下へボタン＝使用不可
                Btn_GroupDown.Enabled = false;

                //削除ボタン＝使用不可
                Btn_GroupDelete.Enabled = false;

                // Read once and used for both the group-name sheet and the add button.
                bool isDisableGroupConfig = OptionSettings.IsDisableGroupConfig();
                // システム設定で属性グループ操作が無効ならば、無効化する。
                Spr_GroupName.Enabled = !isDisableGroupConfig;

                //変更
                Btn_GroupChange.Enabled = false;

                //追加ボタン
                Btn_GroupAdd.Enabled = !isDisableGroupConfig;

                ///「■■属性■■」ALL
                //region「■■□■ 属性■■」 ALL
                {
                    // Lst_Selected is disabled only in this branch; the branch above leaves it as
                    // the base form set it.
                    Lst_Selected.Enabled = false;

                    //上へボタン
                    Btn_KomokuUp.Enabled = false;

                    //下へボタン＝使用不可
                    Btn_KomokuDown.Enabled = false;

                    // The item flag boxes start disabled; selecting an item does not enable them.
                    Chk_Required.Enabled = false;

                    Chk_SaibanDisp.Enabled = false;

                    Chk_NotInput.Enabled = false;

                    Txt_InitValue.Enabled = false;

                    Chk_OnlySelect.Enabled = false;

                    //Enabled = False 状態では変更できない。
                    Btn_KomokuChange.Enabled = false;

                    //Enabled = False 状態ではキャンセルできない。
                    Btn_KomokuCancel.Enabled = false;

                    // The choice list and its reorder buttons start disabled.
                    Lst_SelectValue.Enabled = false;

                    //上へボタン＝使用不可
                    Btn_SelectValueUp.Enabled = false;

                    //下へボタン＝使用不可
                    Btn_SelectValueDown.Enabled = false;

                    // The choice-name box and its buttons start disabled.
                    Txt_SelectValueName.Enabled = false;

                    //選択肢変更
                    {
                        // Enabled = False 状態では変更できない。
                        Btn_SelectValueNameChange.Enabled = false;

                        //選択肢＞設定ボタン
                        //Enabled = False 状態では設定できない。
                        Btn_SelectValueNameAdd.Enabled = false;

                        // 選択肢＞解除ボタン
                        // Enabled = False 状態では設定できない。
                        Btn_SelectValueNameDel.Enabled = false;

                    }

                    // 属性▼ボタン
                    Btn_MoveLeft.Enabled = false;

                    //属性▲ボタン
                    Btn_MoveRight.Enabled = false;

                    // The selectable list starts disabled in this branch too.
                    Lst_Selectable.Enabled = false;
                }

                // Clears and disables the structure tab as in the other branch.
                disableTabKaiso();

                // Reflect and the checkout option start disabled.
                Btn_ReflectionSystem.Enabled = false;
                Chk_EditableWithoutCheckout.Enabled = false;
            }
            #endregion

            //削除権限が無い場合は削除ボタンを無効化する。
            if (!base.isAccessDeletable())
            {
                // Applied after both branches, so it holds whatever isTemp is.
                Btn_GroupDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 回租構成タブのコントロールの無効設定
        /// </summary>
        protected void disableTabKaiso()
        {
            // Each group combo is cleared and disabled, while the item combos are only disabled
            // and keep their selection.
            Cmb_Group1.SelectedIndex = -1;
            Cmb_Group1.Enabled = false;
            Cmb_Komoku1.Enabled = false;

            Cmb_Group2.SelectedIndex = -1;
            Cmb_Group2.Enabled = false;
            Cmb_Komoku2.Enabled = false;

            Cmb_Group3.SelectedIndex = -1;
            Cmb_Group3.Enabled = false;
            Cmb_Komoku3.Enabled = false;

            Cmb_Group4.SelectedIndex = -1;
            Cmb_Group4.Enabled = false;
            Cmb_Komoku4.Enabled = false;

            Cmb_Group5.SelectedIndex = -1;
            Cmb_Group5.Enabled = false;
            Cmb_Komoku5.Enabled = false;

            // Both structure buttons are disabled.
            Btn_Kaiso_Preview.Enabled = false;
            Btn_Kaiso_Regist.Enabled = false;

            // Clears the preview so an earlier structure is not shown while the tab is locked.
            Tree_KaisoPreview.Nodes.Clear();
            Tree_KaisoPreview.Enabled = false;
        }

        /// <summary>
        /// 回租構成タブのコントロールの有効設定
        /// </summary>
        protected void enableTabKaiso()
        {
            // Re-enables the combos without restoring the selections that disableTabKaiso cleared.
            Cmb_Group1.Enabled = true;
            Cmb_Komoku1.Enabled = true;

            Cmb_Group2.Enabled = true;
            Cmb_Komoku2.Enabled = true;

            Cmb_Group3.Enabled = true;
            Cmb_Komoku3.Enabled = true;

            Cmb_Group4.Enabled = true;
            Cmb_Komoku4.Enabled = true;

            Cmb_Group5.Enabled = true;
            Cmb_Komoku5.Enabled = true;

            // Preview is enabled for everyone.
            Btn_Kaiso_Preview.Enabled = true;
            // Registration is enabled only when isTemp is true; preview and the combos are enabled
            // in every case.
            Btn_Kaiso_Regist.Enabled = isTemp;
            // The preview tree is enabled again but stays empty until it is filled.
            Tree_KaisoPreview.Enabled = true;
        }
        #endregion

    }
}

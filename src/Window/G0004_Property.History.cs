/*
 * Keeps the property form's history, related-file and attribute-group panes in step with its
 * in-memory record data. It switches which revision of a record is shown, writes on-screen edits
 * back into the per-page tables, and moves attribute groups onto tabs. A revision change goes
 * through setPropertyDisp. That method first calls savePropertyData and saveFileData so edits
 * reach propertiesListUpdate before propertiesDisp is replaced. The replacement is either a copy
 * of the update row (revision 0) or history fetched from the property Web API. In Spd_Rireki,
 * revision numbers count up from the last model row, and rirekiKaiteiNoList filtered by RECORD_ID
 * maps a revision number to its RIREKI_NO.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;

using Stec.Common.Log;
using Stec.Common.Utility;


namespace DrawingManagement.Window
{
    public partial class G0004_Property : DmsBaseForm
    {
        #region イベント定義

        #region 関連ファイル

        #region 行ドラッグイベント

        /// <summary>
        /// 関連ファイルセルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_CellClick(object sender, CellClickEventArgs e)
        {
            // Acts only on a click in the header of column 0. Clicks in the data area are ignored
            // here.
            if (e.ColumnHeader && e.Column == 0)
            {
                // Colors column 1 blue before the rows are reordered, so the colored column shows
                // where the new order came from.
                Spd_FileRelated.ActiveSheet.Columns[1].ForeColor = Color.Blue;
                Spd_FileRelated.ActiveSheet.Columns[1].HeaderStyle.ForeColor = Color.Blue;
                // Passes the full row count as the count to move, with column 0 as the target.
                // sortList then re-sorts the related-file list.
                moveMulti(0, e.Column, Spd_FileRelated.ActiveSheet.RowCount, 1);
                sortList(SORT_KUBUN.FILE);
            }
        }

        /// <summary>
        /// 関連行ドラッグ終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spd_FileRelated_RowDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // A failure while moving or re-sorting is reported through ShowException. It does not
            // propagate out of the drag event.
            try
            {
                // Applies the drag to the data first, using the grid's from-index, to-index and
                // row count. The list is re-sorted only after that.
                moveMulti(e.FromIndex, e.ToIndex, e.Count);
                sortList(SORT_KUBUN.FILE);
            }
            catch (Exception ex)
            {
                // Reports the exception to the user through the base form. The drag itself is not
                // undone here.
                base.ShowException(ex);

            }
        }

        /// <summary>
        /// ファイル情報の紐付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void loadRealFileRelated(object sender, EventArgs e)
        {
            // Binds the real file data for the related-file grid under the KANREN_FILE category.
            await loadRealFile(Spd_FileRelated, KANREN_FILE);
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void deleteRow(object sender, EventArgs e)
        {
            // The sender must be a DmsSpread. Any other sender makes this cast throw.
            await DeleteSpreadCellSelectedRows((DmsSpread)sender);
        }
        #endregion

        #region アップロードイベント

        /// <summary>
        /// ファイルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_UploadRelated_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            await base.ShowWaitForm();
            // Saves in this order: attribute edits first, then file edits. Both write into the
            // current page's propertiesListUpdate row, and that must happen before the form
            // closes.
            savePropertyData();
            saveFileData();

            // Closes the form once its data has been saved. The false argument is passed unchanged
            // to CloseBaseForm.
            CloseBaseForm(false);
        }

        #endregion

        #region 選択イベント

        /// <summary>
        /// 履歴セルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spd_Rireki_CellClick(object sender, CellClickEventArgs e)
        {
            // A click in the column-0 header recolors column 1 and re-sorts, the same way the
            // related-file grid does.
            if (e.ColumnHeader && e.Column == 0)
            {
                Traceability("加工:プロパティ画面", "Click", "情報変更履歴一覧塗り替え");
                Spd_Rireki.ActiveSheet.Columns[1].ForeColor = Color.Blue;
                Spd_Rireki.ActiveSheet.Columns[1].HeaderStyle.ForeColor = Color.Blue;
                moveMulti(0, e.Column, Spd_Rireki.ActiveSheet.RowCount, 1);
                sortList(SORT_KUBUN.FILE);
            }
            // A click on a data row (row index 0 or more) may switch the displayed revision.
            if (!e.ColumnHeader && e.Row >= 0)
            {
                // isGetRirekiComp guards against re-entry. It is cleared while this click is
                // handled, so a second click in the meantime is ignored.
                if (isGetRirekiComp == true)
                {
                    int ind = Convert.ToInt32(e.Row);
                    Traceability("加工:プロパティ画面", "Click", "情報変更履歴クリック" + ind);
                    isGetRirekiComp = false;
                    // Rejects row indexes past the end of the grid before the view row is
                    // converted to a model row.
                    if (ind < Spd_Rireki.ActiveSheet.Rows.Count)
                    {
                        // Converts the view row to a model row so that the DataTable row is found
                        // even when the grid is sorted.
                        ind = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(ind);
                        DataRow row = ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[ind];
                        if (row != null)
                        {
                            // Reads the row's MODE text as a GAMEN_START_MODE. Only CHECKIN rows,
                            // or UPDATE rows while Chk_Update is ticked, can be displayed.
                            GAMEN_START_MODE mode = StringUtility.ToEnum<GAMEN_START_MODE>(StringUtility.ToString(row["MODE"], ""));
                            if (mode == GAMEN_START_MODE.CHECKIN || (mode == GAMEN_START_MODE.UPDATE && Chk_Update.Checked == true))
                            {
                                // Revision numbers count from the bottom of the list. With 5 rows,
                                // model row 1 gives 5 - 1 - 1 = 3, and the last row gives revision
                                // 0.
                                int newRevisionDisp = Spd_Rireki.ActiveSheet.Rows.Count - 1 - ind;
                                bool isConfirm = true;
                                if (isConfirm)
                                {
                                    setPropertyDisp(recordPageCurrent, newRevisionDisp);
                                }
                            }
                        }
                    }
                    // Re-opens the guard once the click is handled, so the next history click is
                    // processed.
                    isGetRirekiComp = true;
                }
            }

        }

        /// <summary>
        /// 履歴情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void loadRealFileRireki(object sender, EventArgs e)
        {
            // Re-applies the highlight so it marks the revision now in revisionDisp.
            RirekiRowHighLight();
        }
        /// <summary>
        /// PDF情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void loadPdfFileRireki(object sender, EventArgs e)
        {
            // With no record id on display there is nothing to reload, so the handler returns
            // before touching the cursor or wait form.
            if (recordIdDisp.Length <= 0)
            {
                return;
            }
            Traceability("加工:プロパティ画面", "Tab", "履歴情報");
            base.StatusMessage = "";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Keeps the page and revision as they were on entry. These are compared later to
                // see whether the selection actually changed.
                int backupRecordPageCurrent = recordPageCurrent;//現在のページ
                int backupRevisionDisp = revisionDisp;//現在の改訂
                // This block runs only when the displayed record is the one held in
                // propertiesDisp. It then reads the target revision from the active history row.
                if (recordIdDisp == StringUtility.ToString(propertiesDisp.Rows[0][TBT_RECORD.RECORD_ID], ""))
                {
                    if (Spd_Rireki.ActiveSheet.Rows.Count <= 0)
                    {
                        return;
                    }
                    // A negative active row means no row is selected. There is nothing to load,
                    // and the finally block still restores the cursor.
                    int currentIndex = Spd_Rireki.ActiveSheet.ActiveRowIndex;
                    if (currentIndex < 0)
                    {
                        return;
                    }
                    // Converts the active view row to a model row before the DataTable is indexed.
                    currentIndex = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(currentIndex);

                    if (((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows.Count <= 0)
                    {
                        return;
                    }
                    DataRow currentRow = ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[currentIndex];

                    // UPDATE rows are skipped on this tab. Only other modes can change the
                    // displayed record and revision.
                    GAMEN_START_MODE mode = StringUtility.ToEnum<GAMEN_START_MODE>(StringUtility.ToString(currentRow["MODE"], ""));
                    if (mode == GAMEN_START_MODE.UPDATE)
                    {
                        return;
                    }
                    else
                    {
                        // Switches record and revision only when the row's ORG_FLG cell differs
                        // from the mark. With 4 rows and index 1, revisionDisp becomes 4 - 1 - 1 =
                        // 2.
                        if (!Spd_Rireki.ActiveSheet.Cells[currentIndex, RIREKI_NO_LIST.ORG_FLG].Value.Equals("○"))
                        {
                            recordIdDisp = StringUtility.ToString(currentRow[TBT_RECORD.RECORD_ID], "");
                            revisionDisp = Spd_Rireki.ActiveSheet.Rows.Count - currentIndex - 1;
                        }

                    }

                    //今表示の改訂が選ばれた場合Returnする
                    if (revisionDisp == backupRevisionDisp && recordPageCurrent == backupRecordPageCurrent)
                    {
                        // If the same revision on the same page is still selected, there is
                        // nothing to refresh. Returning here skips the save and the Web calls.
                        return;
                    }
                }

                //画面「保存」
                savePropertyData();
                saveFileData();

                //「Last Update User ID」
                string userName = string.Empty;
                // Looks up the display name of UPDATE_USER_ID through PROP_SEL_009. The name stays
                // empty if the call fails or returns a message id.
                using (DmsWebRequest web = new DmsWebRequest(this))
                {
                    web.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                    web.ProcId = ProcDefine.PROP_SEL_009;
                    web.Language = SystemVariable.ApplicationLanguage;
                    bool generateSucceeded1 = false;
                    web.SetParams(JSON.UserId.ToString(), StringUtility.ToString(this.propertiesDisp.Rows[0]["UPDATE_USER_ID"], ""));
                    generateSucceeded1 = await web.DoPostAsync(true);
                    if (generateSucceeded1)
                    {
                        if (string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            userName = web.GetResResultString(JSON.UserName.ToString());
                        }
                    }
                }

                //「作成」、「作成日」
                string recLotNoTmp = ConvertUtility.ToString(Spd_LotRec.ActiveSheet.DataSource, "");
                // Turns the data sources of the lot, wafer and both reticle grids into strings.
                // The code treats these strings as the affiliation values.
                string waferNoTmp = ConvertUtility.ToString(Spd_Wafer.ActiveSheet.DataSource, "");
                string recReticleNoTmp = ConvertUtility.ToString(Spd_ReticleRec.ActiveSheet.DataSource, "");
                string maskReticleNoTmp = ConvertUtility.ToString(Spd_ReticleMask.ActiveSheet.DataSource, "");
                // The row counts below are read but not used further in this method.
                int lotCount = ((DataTable)Spd_LotRec.ActiveSheet.DataSource).Rows.Count;
                int waferCount = ((DataTable)Spd_Wafer.ActiveSheet.DataSource).Rows.Count;
                int recReticleCount = ((DataTable)Spd_ReticleRec.ActiveSheet.DataSource).Rows.Count;
                int maskReticleCount = ((DataTable)Spd_ReticleMask.ActiveSheet.DataSource).Rows.Count;
                string addCreatePropRireki = "";
                //所属が空であればDB登録済みにする。
                //所属が非空であればDB未登録にする。
                int recordIndex1 = Spd_Record.ActiveSheet.ActiveRowIndex;
                // Converts the active record row to a model row. It is used both in the
                // registration test and when writing back the update user and date.
                int recordIndex2 = Spd_Record.ActiveSheet.GetModelRowFromViewRow(recordIndex1);
                // Continues only when every affiliation string is blank and the first record row
                // on page 1 is active. In every other case the handler closes the wait form and
                // returns.
                if (string.IsNullOrWhiteSpace(recLotNoTmp) &&
                    string.IsNullOrWhiteSpace(waferNoTmp) &&
                    string.IsNullOrWhiteSpace(recReticleNoTmp) &&
                    string.IsNullOrWhiteSpace(maskReticleNoTmp) &&
                    recordIndex2 == 0 &&
                    recordPageCurrent == 1
                    )
                {
                    //DB登録済み
                    if (Shared.UtilSystem.GetRirekiIndex(revisionDisp) == 0)
                    {
                        // For revision index 0, the image at cell (3, 8) of each non-property
                        // tab's layout panel is cleared.
                        foreach (TabPage tab in Tab_Property.TabPages)
                        {
                            // Property pages have no such image cell, so they are skipped.
                            if (IsPropertyPage(tab))
                            {
                                continue;
                            }
                            // Drops the first five characters of the tab name. A tab named
                            // "Page_X" gives "X", and the code then looks for the panel
                            // "Pnl_PropX".
                            string pageName = tab.Name.Substring(5);
                            TableLayoutPanel tableLayout = (TableLayoutPanel)tab.Controls.Find("Pnl_Prop" + pageName, true)[0];

                            // Tabs whose layout has no control at column 3, row 8 are skipped.
                            // This avoids a null cast below.
                            if (tableLayout.GetControlFromPosition(3, 8) == null)
                            {
                                continue;
                            }
                            PictureBox currentBox = (PictureBox)tableLayout.GetControlFromPosition(3, 8);
                            currentBox.BackgroundImage = null;

                        }

                    }
                    else
                    {
                        // For older revisions, asks PROP_SEL_007 whether a CreatePropRireki entry
                        // exists for this record and history number.
                        using (DmsWebRequest web1 = new DmsWebRequest(this))
                        {
                            web1.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                            web1.ProcId = ProcDefine.PROP_SEL_007;
                            web1.Language = SystemVariable.ApplicationLanguage;
                            bool generateSucceeded1 = false;
                            web1.SetParams(JSON.RecordId.ToString(), recordIdDisp);
                            // recordPageCurrent is 1 here because of the condition above, so this
                            // always reads RIREKI_NO from row 0 of the history table.
                            web1.SetParams(JSON.RirekiNo.ToString(), ((DataTable)this.Spd_Rireki.ActiveSheet.DataSource).Rows[recordPageCurrent - 1][TBT_RECORD_RIREKI.RIREKI_NO].ToString());
                            web1.SetParams(JSON.CreatePropRireki.ToString(), "");
                            generateSucceeded1 = await web1.DoPostAsync(true);
                            if (generateSucceeded1)
                            {
                                if (string.IsNullOrWhiteSpace(web1.ResMessageId))
                                {
                                    addCreatePropRireki = web1.GetResResultString(JSON.CreatePropRireki.ToString());
                                }
                            }
                        }
                        // A false or empty answer ends processing. The wait form is closed, and
                        // the finally block runs as well.
                        if (!StringUtility.ToBoolean(addCreatePropRireki))
                        {
                            //DB未登録
                            _ = base.CloseWaitForm();
                            return;
                        }
                        else
                        {
                            // When the server answers true, each non-property tab's image cell
                            // gets the amado resource as its background.
                            foreach (TabPage tab in Tab_Property.TabPages)
                            {
                                if (IsPropertyPage(tab))
                                {
                                    continue;
                                }
                                string pageName = tab.Name.Substring(5);
                                TableLayoutPanel tableLayout = (TableLayoutPanel)tab.Controls.Find("Pnl_Prop" + pageName, true)[0];
                                if (tableLayout.GetControlFromPosition(3, 8) == null)
                                {
                                    continue;
                                }
                                PictureBox currentBox = (PictureBox)tableLayout.GetControlFromPosition(3, 8);
                                currentBox.BackgroundImage = global::DrawingManagement.Properties.Resources.amado;
                            }
                        }
                    }
                }
                else
                {
                    //DB未登録
                    _ = base.CloseWaitForm();
                    // Returning from inside try still runs the finally block, so the cursor is
                    // reset there.
                    return;
                }
                ((DataTable)Spd_Record.ActiveSheet.DataSource).Rows[recordIndex2]["UPDATE_USER_ID"] = userName;
                ((DataTable)Spd_Record.ActiveSheet.DataSource).Rows[recordIndex2]["UPDATE_DATE"] = this.propertiesDisp.Rows[0]["UPDATE_DATE"];

                //1ページ目
                if (recordPageCurrent == 1)
                {
                    // Only page 1 reloads the history list from the server. It then rebinds the
                    // grid and re-applies the highlight.
                    recordRirekiDisp = await getRirekiList(recordIdDisp);
                    setSpread(recordRirekiDisp, Spd_Rireki.ActiveSheet, LIST_TYPE.RIREKI);
                    RirekiRowHighLight();
                }

                // Shows message I015 when PDFUtility.CheckRireki reports true for the displayed
                // revision. Otherwise the status line is cleared.
                base.StatusMessage = PDFUtility.CheckRireki(propertiesDisp, revisionDisp) ? GetTextLangMessage(MessageDefine.I015) : "";
                _ = base.CloseWaitForm();
                return;

            }
            catch (Exception ex)
            {
                // Reports any failure in the chain of save, Web calls and grid updates. The
                // finally block then restores the UI.
                base.ShowException(ex);
            }
            finally
            {
                // Runs on every path, including the early returns, so the cursor and wait form are
                // always reset.
                this.Cursor = Cursors.Default;
                _ = base.CloseWaitForm();
            }
        }

        /// <summary>
        /// プロパティ情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void loadPropertyRireki(object sender, EventArgs e)
        {
            // Clears the status line first, so a message from the previous tab is not left behind.
            base.StatusMessage = "";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Tab index 0 is logged as "All". Any later tab is logged with its name after the
                // five-character prefix.
                if (((TabControl)sender).SelectedIndex > 0)
                {
                    string pageName = ((TabControl)sender).TabPages[((TabControl)sender).SelectedIndex].Name.Substring(5);
                    Traceability("加工:プロパティ画面", "Tab", "プロパティ情報(" + pageName + ")");
                }
                else
                {
                    Traceability("加工:プロパティ画面", "Tab", "プロパティ情報(All)");
                }
                // Passes the selected tab's short name even for index 0. setPropertyDisp then
                // skips its pre-save and re-selects that tab after loading.
                setPropertyDisp(recordPageCurrent, revisionDisp, ((TabControl)sender).TabPages[((TabControl)sender).SelectedIndex].Name.Substring(5));
                // Re-checks message I015 for the revision now displayed.
                base.StatusMessage = PDFUtility.CheckRireki(propertiesDisp, revisionDisp) ? GetTextLangMessage(MessageDefine.I015) : "";
            }
            catch (Exception ex)
            {
                // Reports the exception to the user. The finally block still resets the cursor and
                // closes the wait form.
                base.ShowException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                _ = base.CloseWaitForm();
            }
        }

        #endregion

        #region checkboxイベント

        /// <summary>
        /// チェックボックス「承認/業連/　改訂」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            // Shared by the filter checkboxes. Before the main form is ready, or with no record
            // shown, the click is undone by flipping the box back.
            if (isHendOfMain && recordIdDisp.Length > 0)
            {
                Traceability("加工:プロパティ画面", "Click", "チェックボックス変更履歴一覧塗り替え");
                // Reloads the history list with the new filter flags, showing server messages.
                // Ticking Chk_Update jumps to revision 0, and other boxes keep revisionDisp.
                searchRireki(true);
                int rirekiIndex = sender == Chk_Update ? 0 : revisionDisp;
                setPropertyDisp(recordPageCurrent, rirekiIndex);
                RirekiRowHighLight();
            }
            else
            {
                ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
            }
        }

        #endregion

        #region 履歴設定

        /// <summary>
        /// 履歴情報取得
        /// </summary>
        /// <param name="isMessageDisp"></param>
        protected virtual void searchRireki(bool isMessageDisp = false)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Re-initializes the history grid first. If no filter box is ticked, it is left in
                // that state.
                initSpread(LIST_TYPE.RIREKI, Spd_Rireki);

                // Queries only when at least one of the check-in, approval or update filters is
                // ticked.
                if (Chk_CheckIn.Checked || Chk_Shonin.Checked || Chk_Update.Checked)
                {
                    using (DmsWebRequest web = new DmsWebRequest(this))
                    {
                        web.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                        web.ProcId = ProcDefine.PROP_SEL_004;
                        web.Language = SystemVariable.ApplicationLanguage;
                        web.SetParams(JSON.RecordId.ToString(), recordIdDisp);
                        // Sends the RIREKI_NO of the displayed revision when known. With the list
                        // filtered by RECORD_ID, revisionDisp 2 takes the third matching row.
                        if (rirekiKaiteiNoList.Rows.Count > 0)
                        {
                            DataRow[] rows = rirekiKaiteiNoList.Select(String.Format("RECORD_ID='{0}'", recordIdDisp));
                            string rirekiNo = rows[revisionDisp]["RIREKI_NO"].ToString();
                            web.SetParams(JSON.RirekiNo.ToString(), rirekiNo);
                        }

                        else
                        {
                            // When no revision numbers are loaded yet, an empty history number is
                            // sent.
                            web.SetParams(JSON.RirekiNo.ToString(), "");
                        }
                        web.SetParams(JSON.SearchType.ToString(), "RIREKI");
                        // Each filter is sent as "1" or "0" according to its checkbox.
                        web.SetParams(JSON.Shonin.ToString(), (Chk_Shonin.Checked) ? "1" : "0");
                        web.SetParams(JSON.CheckIn.ToString(), (Chk_CheckIn.Checked) ? "1" : "0");
                        web.SetParams(JSON.Update.ToString(), (Chk_Update.Checked) ? "1" : "0");
                        // Waits synchronously on the asynchronous post through Result, so the
                        // calling UI thread is blocked until the reply arrives.
                        Task<bool> requestSucceeded = web.DoPostAsync(isMessageDisp);

                        if (requestSucceeded.Result)
                        {
                            // When messages are shown, the list is bound only if
                            // DmsMessage.IsCanContinu accepts the response message id. Silent
                            // calls bind on any success.
                            if (!isMessageDisp || DmsMessage.IsCanContinu(web.ResMessageId))
                            {
                                recordRirekiDisp = web.DeserializeObject<DataTable>(JSON.RecordRireki.ToString());
                                setSpread(recordRirekiDisp, Spd_Rireki.ActiveSheet, LIST_TYPE.RIREKI);
                            }
                        }
                        else
                        {
                            if (!isMessageDisp)
                            {
                                // A failed silent request binds null, which leaves the history
                                // grid without data.
                                setSpread(null, Spd_Rireki.ActiveSheet, LIST_TYPE.RIREKI);
                            }
                        }
                        // Marks the displayed revision in the freshly bound list.
                        RirekiRowHighLight();
                    }
                }
            }
            finally
            {
                // Set in finally so the history click guard opens again even if the query throws.
                isGetRirekiComp = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 履歴ハイライト
        /// </summary>
        private void RirekiRowHighLight()
        {
            // Without revision numbers there is nothing to match, and the grid colors are left as
            // they are.
            if (rirekiKaiteiNoList.Rows.Count > 0)
            {
                DataRow[] rows = rirekiKaiteiNoList.Select(String.Format("RECORD_ID='{0}'", recordIdDisp));

                SheetView sheet = Spd_Rireki.ActiveSheet;
                // Clears every row's background first, so only rows that match the current
                // revision stay highlighted.
                sheet.Rows[-1].BackColor = Color.Transparent;

                DataTable dt = (DataTable)sheet.DataSource;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Looks up the RIREKI_NO of revisionDisp in this record's revision list. The
                    // grid is then searched for rows with that number.
                    string rirekiNo = rows[revisionDisp]["RIREKI_NO"].ToString();
                    if (rirekiNo.Length > 0)
                    {
                        // The filter has no quotes around rirekiNo, so RIREKI_NO is compared as a
                        // number in the DataTable expression.
                        DataRow[] selects = dt.Select(String.Format("RIREKI_NO={0}", rirekiNo));
                        if (selects != null && selects.Length > 0)
                        {
                            foreach (DataRow row in selects)
                            {
                                int index = dt.Rows.IndexOf(row);
                                // Converts each matching model row back to its view position. This
                                // keeps the highlight correct when the grid is sorted.
                                int rowNo = sheet.GetViewRowFromModelRow(index);
                                sheet.Rows[rowNo].BackColor = Color.SkyBlue;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 画面ボタンイベント


        #endregion

        #region 改訂設定イベント
        /// <summary>
        /// 以前の改訂を取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_PrevRevision_Click(object sender, EventArgs e)
        {
            // Moves only when the main form is ready, no history click is in progress, and
            // revision numbers exist.
            if (isHendOfMain && isGetRirekiComp && rirekiKaiteiNoList.Rows.Count > 0)
            {
                Traceability("加工:プロパティ画面", "Click", "改訂前へ");
                int currentRow = Spd_Rireki.ActiveSheet.ActiveRowIndex;
                // Turns the active view row into a model row. The neighbor above is then found
                // with currentRow - 1.
                currentRow = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(currentRow);
                // At the top row there is no earlier entry, and the click does nothing.
                if (currentRow - 1 >= 0)
                {
                    // Moves the grid's active cell up one row, to column 1, before the row's mode
                    // is checked.
                    Spd_Rireki.ActiveSheet.SetActiveCell(currentRow - 1, 1);
                    DataRow row = ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[currentRow - 1];

                    GAMEN_START_MODE mode = StringUtility.ToEnum<GAMEN_START_MODE>(StringUtility.ToString(row["MODE"], ""));
                    // The same displayable-mode rule as a history cell click applies here.
                    if (mode == GAMEN_START_MODE.CHECKIN || (mode == GAMEN_START_MODE.UPDATE && Chk_Update.Checked == true))
                    {
                        int rirekiIndex = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(currentRow - 1);
                        // Revision is counted from the bottom. With 6 rows and rirekiIndex 2,
                        // newRevisionDisp is 6 - 1 - 2 = 3.
                        int newRevisionDisp = Spd_Rireki.ActiveSheet.Rows.Count - 1 - rirekiIndex;
                        // Redisplays only when Shared.UtilSystem.GetRirekiIndex returns 0 for the
                        // new revision.
                        if (Shared.UtilSystem.GetRirekiIndex(newRevisionDisp) == 0)
                        {
                            bool isConfirm = true;
                            if (isConfirm)
                            {
                                setPropertyDisp(recordPageCurrent, newRevisionDisp);
                            }
                        }
                        else
                        {
                            ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[rirekiIndex]["MODE"] = "UPDATE"; 
                            // The target row is set to MODE "UPDATE" in the data table and painted
                            // white, while the current row keeps the SkyBlue highlight.
                            Spd_Rireki.ActiveSheet.Rows[currentRow - 1].BackColor = Color.White;
                            Spd_Rireki.ActiveSheet.Rows[currentRow].BackColor = Color.SkyBlue;
                        }
                    }
                    else
                    {
                        // For a row that cannot be displayed, the highlight stays on the current
                        // row.
                        Spd_Rireki.ActiveSheet.Rows[currentRow - 1].BackColor = Color.White;
                        Spd_Rireki.ActiveSheet.Rows[currentRow].BackColor = Color.SkyBlue;
                    }
                }

            }
        }

        /// <summary>
        /// 以降の改訂を取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_NextRevision_Click(object sender, EventArgs e)
        {
            // Uses the same readiness checks as the previous-revision button.
            if (isHendOfMain && isGetRirekiComp && rirekiKaiteiNoList.Rows.Count > 0) 
            {
                Traceability("加工:プロパティ画面", "Click", "改訂後へ");
                int currentRow = Spd_Rireki.ActiveSheet.ActiveRowIndex;
                currentRow = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(currentRow);
                // At the last row there is no later entry, and the click does nothing.
                if ((currentRow + 1) < Spd_Rireki.ActiveSheet.Rows.Count)
                {
                    // Moves the grid's active cell down one row, to column 1, before the row's
                    // mode is checked.
                    Spd_Rireki.ActiveSheet.SetActiveCell(currentRow + 1, 1);
                    DataRow row = ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[currentRow + 1];

                    GAMEN_START_MODE mode = StringUtility.ToEnum<GAMEN_START_MODE>(StringUtility.ToString(row["MODE"], ""));
                    // The same displayable-mode rule as a history cell click applies here.
                    if (mode == GAMEN_START_MODE.CHECKIN || (mode == GAMEN_START_MODE.UPDATE && Chk_Update.Checked == true))
                    {
                        int rirekiIndex = Spd_Rireki.ActiveSheet.GetModelRowFromViewRow(currentRow + 1);
                        // Revision is counted from the bottom. With 6 rows and rirekiIndex 4,
                        // newRevisionDisp is 6 - 1 - 4 = 1.
                        int newRevisionDisp = Spd_Rireki.ActiveSheet.Rows.Count - 1 - rirekiIndex;
                        // Redisplays only when Shared.UtilSystem.GetRirekiIndex returns 0 for the
                        // new revision.
                        if (Shared.UtilSystem.GetRirekiIndex(newRevisionDisp) == 0)
                        {
                            bool isConfirm = true;
                            if (isConfirm)
                            {
                                setPropertyDisp(recordPageCurrent, newRevisionDisp);
                            }
                        }
                        else
                        {
                            ((DataTable)Spd_Rireki.ActiveSheet.DataSource).Rows[rirekiIndex]["MODE"] = "UPDATE";
                            // The target row is set to MODE "UPDATE" in the data table and painted
                            // white, while the current row keeps the SkyBlue highlight.
                            Spd_Rireki.ActiveSheet.Rows[currentRow + 1].BackColor = Color.White;
                            Spd_Rireki.ActiveSheet.Rows[currentRow].BackColor = Color.SkyBlue;
                        }
                    }
                    else
                    {
                        // For a row that cannot be displayed, the highlight stays on the current
                        // row.
                        Spd_Rireki.ActiveSheet.Rows[currentRow + 1].BackColor = Color.White;
                        Spd_Rireki.ActiveSheet.Rows[currentRow].BackColor = Color.SkyBlue;
                    }

                }
            }
        }

        #endregion

        #region プロパティタブ設定

        /// <summary>
        /// プロパティ表示
        /// </summary>
        /// <param name="pageNo">行ページNo</param>
        /// <param name="rirekiIndex">履歴インデックス</param>
        /// <param name="pageName">表示するページ名</param>
        protected void setPropertyDisp(int pageNo, int rirekiIndex, string pageName = "")
        {
            // Times the whole redisplay. The result is logged at the end as seconds and
            // milliseconds.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            //画面内データ取得
            if (isEditable && string.IsNullOrEmpty(pageName)
                || (gamenMode == GAMEN.EDIT && revisionDisp == 0))
            {
                savePropertyData();
                saveFileData();
            }


            base.StatusMessage = "";
            bool dispData = false;
            bool retult = false;

            // A page change takes priority over the revision argument. It loads that page's update
            // row and forces revision index 0.
            if (pageNo != recordPageCurrent)
            {
                retult = true;
                recordPageCurrent = pageNo;
                // pageNo is one-based, so page 1 reads row 0 of propertiesListUpdate.
                DataRow tempRow = propertiesListUpdate.Rows[pageNo - 1];
                // Clone copies only the table's structure. ImportRow then gives propertiesDisp one
                // row, which is what Rows[0] reads elsewhere.
                propertiesDisp = this.propertiesListUpdate.Clone();
                propertiesDisp.ImportRow(tempRow);
                string recordId = tempRow["RECORD_ID"].ToString();
                DataRow[] rows = rirekiKaiteiNoList.Select(String.Format("RECORD_ID='{0}'", recordId));
                rirekiIndex = 0;
                dispData = true;
            }
            else if (rirekiIndex != revisionDisp)
            {
                retult = true;
                DataRow[] rows = rirekiKaiteiNoList.Select(String.Format("RECORD_ID='{0}'", recordIdDisp));
                if (rirekiIndex == 0)
                {
                    DataRow tempRow = propertiesListUpdate.Rows[pageNo - 1];
                    propertiesDisp = this.propertiesListUpdate.Clone();
                    propertiesDisp.ImportRow(tempRow);
                    dispData = true;
                }
                else
                {
                    // Reads the revision's RIREKI_NO from this record's rows. Index 2 takes the
                    // third row that matches recordIdDisp.
                    string recordId = recordIdDisp;

                    Stopwatch swRireki = new Stopwatch();
                    swRireki.Start();
                    using (DmsWebRequest web = new DmsWebRequest(this))
                    {
                        web.WebAPI = WebAPIDefine.WEBAPI_PROPERTY;
                        web.ProcId = ProcDefine.PROP_SEL_004;
                        web.Language = SystemVariable.ApplicationLanguage;
                        web.SetParams(JSON.RecordId.ToString(), recordId);
                        string rirekiNo = rows[rirekiIndex]["RIREKI_NO"].ToString();
                        web.SetParams(JSON.RirekiNo.ToString(), rirekiNo);
                        // SearchType RECORD asks PROP_SEL_004 for the property data of that
                        // history number, not for the history list.
                        web.SetParams(JSON.SearchType.ToString(), "RECORD");
                        // Blocks on the reply through Result. If the call fails or returns a
                        // message id, dispData stays false and the screen is not rebuilt.
                        Task<bool> requestSucceeded = web.DoPostAsync(true);
                        if (requestSucceeded.Result)
                        {
                            if (string.IsNullOrWhiteSpace(web.ResMessageId))
                            {
                                List<Property> historyProp = web.DeserializeObject<List<Property>>(JSON.Property.ToString());

                                // Turns the returned property list into the one-row table that the
                                // rest of the form reads as propertiesDisp.
                                propertiesDisp = this.ConvertToDataTable(historyProp);
                                dispData = true;
                            }
                        }
                    }

                    swRireki.Stop();
                    TimeSpan fpit = swRireki.Elapsed;
                    // Logs the Seconds and Milliseconds components of the history fetch time.
                    StecLogger.Info(String.Format("{0} : {1}秒 {2}ミリ秒", "履歴データ取得", fpit.Seconds, fpit.Milliseconds));
                }
            }
            else
            {
                // Neither page nor revision changed. The tab may still be focused, but setData is
                // skipped because retult stays false.
                dispData = true;
            }

            if (dispData)
            {
                // setData receives the resolved page and revision index. revisionDisp itself is
                // not assigned in this method.
                if (retult) setData(pageNo, rirekiIndex);

                //「一部指定されたタブページにフォーカスを設定する」
                if (!string.IsNullOrEmpty(pageName))
                {
                    // Rebuilds the full tab name by adding back the "Page_" prefix that callers
                    // strip off.
                    string pageObjName = "Page_" + pageName;
                    TabPage page = null;
                    foreach (TabPage ctr in Tab_Property.TabPages)
                    {
                        if (ctr.Name == pageObjName)
                        {
                            page = ctr;
                            break;
                        }

                    }
                    // An unknown page name leaves the current tab selected.
                    if (page != null)
                    {
                        Tab_Property.SelectedTab = page;
                    }
                }
            }
            sw.Stop();
            TimeSpan fpi = sw.Elapsed;
            // Logs the Seconds and Milliseconds components of the time until redisplay.
            StecLogger.Info(String.Format("{0} : {1}秒 {2}ミリ秒", "画面再描画まで", fpi.Seconds, fpi.Milliseconds));
        }

        #endregion


        /// <summary>
        /// プロパティ画面のデータを保存する
        /// </summary>
        protected void savePropertyData()
        {
            //プロパティデータ
            DataTable komokuList = (DataTable)propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];

            //属性情報
            foreach (TabPage tab in Tab_Property.TabPages)
            {
                //ファイルタブと履歴情報を除外
                if (tab.Name.Contains("File") || tab.Name.Contains("Rireki")) continue;

                // Strips the five-character "Page_" prefix. The result names the matching layout
                // panel and attribute spread.
                string pageName = tab.Name.Substring(5);
                TableLayoutPanel tableLayout = (TableLayoutPanel)tab.Controls.Find("Pnl_Prop" + pageName, true)[0];
                //入力コントロール設定
                setZokuseiInputControls(tab);
                //スプレッド取得
                DmsSpread spd = (DmsSpread)tab.Controls.Find("Spd_Zokusei" + pageName, true)[0];
                SheetView sheet = spd.ActiveSheet;
                DataTable zokuTable = (DataTable)sheet.DataSource;
                // renban is the sheet row that pairs with each DataTable row, so rows are assumed
                // to keep the same order in both.
                int renban = 0;

                foreach (DataRow row in zokuTable.Rows)
                {
                    // Rows with a group id are attribute items. Rows without one can only carry
                    // the record name.
                    if (!string.IsNullOrWhiteSpace(row["Zokusei_Group_Id"].ToString()))
                    {
                        string whereZokuGroup = TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString() + " = '" + row["Zokusei_Group_Id"].ToString() + "'";
                        string whereZokuKomoku = TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + row["Zokusei_Komoku_Id"].ToString() + "'";
                        // Finds the group in komokuList, then the item in the group's nested list.
                        // Either [0] throws if no row matches.
                        DataRow groupRow = komokuList.Select(whereZokuGroup)[0];
                        DataRow komokuRow = ((DataTable)groupRow[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()]).Select(whereZokuKomoku)[0];
                        string zokuSpreadText = sheet.Cells[renban, 1].Text;
                        string nullable = "1".Equals(komokuRow[nameof(KomokuItem.MUST_INPUT_FLG)]) ? "0" : "1";

                        //入力可能タイプ(未入力の場合は文字列として判定)
                        string inputType = ConvertUtility.ToString(row["INPUT_TYPE"], "1");
                        //チェックボックス
                        if ("4".Equals(inputType))
                        {
                            if (row["ZOKUSEI_VALUE"].Equals(Boolean.TrueString))
                            {
                                komokuRow["ZOKUSEI_VALUE"] = "1";
                            }
                            else
                            {
                                komokuRow["ZOKUSEI_VALUE"] = "0";
                            }
                        }
                        else if (string.IsNullOrWhiteSpace(zokuSpreadText))
                        {
                            komokuRow["ZOKUSEI_SELECT_ID"] = string.Empty;
                            komokuRow["ZOKUSEI_VALUE"] = string.Empty;
                        }
                        //日付
                        else if ("2".Equals(inputType))
                        {
                            // Parses the text with the cell's own display format and stores it as
                            // yyyy/MM/dd. Text that does not fit the format throws.
                            String userFormat = ((DateTimeCellType)sheet.Cells[renban, 1].CellType).UserDefinedFormat;
                            komokuRow["ZOKUSEI_SELECT_ID"] = string.Empty;
                            komokuRow["ZOKUSEI_VALUE"] = DateTime.ParseExact(zokuSpreadText, userFormat, null).ToString("yyyy/MM/dd");
                        }
                        //コンボボックス
                        else if ("6".Equals(inputType))
                        {
                            // When the combo's editor value is ItemData, the cell value is the
                            // select id itself.
                            bool isValue = ((ComboBoxCellType)sheet.Cells[renban, 1].CellType).EditorValue == EditorValue.ItemData;
                            if (isValue)
                            {
                                komokuRow["ZOKUSEI_SELECT_ID"] = ConvertUtility.ToString(sheet.Cells[renban, 1].Value, "");
                            }
                            else
                            {
                                string setComboId = string.Empty;
                                DataTable selectList = (DataTable)komokuRow[COLUMNS.SELECT_LIST.ToString()];
                                if (selectList != null && selectList.Rows.Count > 0)
                                {
                                    // Otherwise the displayed text is matched against
                                    // ZOKUSEI_SELECT_VALUE to recover the id. With no match the id
                                    // is left empty.
                                    DataRow[] selects = selectList.Select(String.Format("ZOKUSEI_SELECT_VALUE = '{0}'", zokuSpreadText));
                                    if (selects.Length > 0)
                                    {
                                        setComboId = ConvertUtility.ToString(selects[0]["ZOKUSEI_SELECT_ID"].ToString(), "");
                                    }
                                }
                                komokuRow["ZOKUSEI_SELECT_ID"] = setComboId;
                            }
                            komokuRow["ZOKUSEI_VALUE"] = zokuSpreadText;
                        }
                        //直接入力
                        else if ("7".Equals(inputType))
                        {
                            //コントロールの種類
                            ICellType type = sheet.Cells[renban, 1].CellType;
                            //プロパティ情報の設定
                            if (type is ComboBoxCellType)
                            {
                                string selectId = ConvertUtility.ToString(sheet.Cells[renban, 1].Value, "");
                                komokuRow["ZOKUSEI_SELECT_ID"] = selectId;
                                komokuRow["ZOKUSEI_VALUE"] = string.Empty;
                            }
                            else
                            {
                                komokuRow["ZOKUSEI_SELECT_ID"] = string.Empty;
                                komokuRow["ZOKUSEI_VALUE"] = zokuSpreadText;
                            }
                        }
                        else
                        {
                            // Any other input type, including a null INPUT_TYPE that defaults to
                            // "1", stores the cell text as the value.
                            komokuRow["ZOKUSEI_SELECT_ID"] = string.Empty;
                            komokuRow["ZOKUSEI_VALUE"] = zokuSpreadText;
                        }
                    }
                    else if (OptionSettings.IsRecordNameEditable())
                    {
                        //記録名が編集可能な場合は記録名を更新する
                        if (DmsLanguage.GetText(LabelId.RECORD_NAME) == ConvertUtility.ToString(row["ZOKUSEI_KOMOKU_NAME"], ""))
                        {
                            string txt = sheet.Cells[renban, 1].Text;
                            propertiesDisp.Rows[0]["RECORD_NAME_MOD"] = (string.IsNullOrWhiteSpace(txt)) ? string.Empty : txt;
                        }
                    }
                    // Advances the sheet row on every DataTable row, including rows that were
                    // skipped, to keep the pairing aligned.
                    renban++;
                }
            }

            //
            //update用のデータ更新
            //
            DataRow newRow = propertiesDisp.Rows[0];
            // Copies the edited item list back into the current page's row of
            // propertiesListUpdate. Page 1 is row 0.
            DataRow oldRow = propertiesListUpdate.Rows[recordPageCurrent - 1];
            oldRow[COLUMNS.KOMOKU_LIST.ToString()] = komokuList;

            if (OptionSettings.IsRecordNameEditable())
            {
                // The record name is copied only when it is editable, matching how it was
                // collected above.
                oldRow["RECORD_NAME_MOD"] = newRow["RECORD_NAME_MOD"];
            }
        }

        /// <summary>
        /// ファイル画面のデータを保存する
        /// </summary>
        protected void saveFileData()
        {
            // Both grids must have a DataTable data source, because the casts below assume it.
            DataTable mainFileDisp = (DataTable)Spd_FileMain.ActiveSheet.DataSource;
            DataTable relatedFileDisp = (DataTable)Spd_FileRelated.ActiveSheet.DataSource;

            //fileListDisp一覧に存在するが表示ファイルにないものを削除
            DataRow[] fileRows = fileListDisp.Select("MAIN_FILE_FLG = '0' and DEL_FLG = '0'");

            //UPDATE用のデータ更新
            DataTable fielListOrign = (DataTable)propertiesListOrigin.Rows[recordPageCurrent - 1][COLUMNS.KANREN_FILE_LIST.ToString()];

            //メインファイル画面存在チェック
            if (mainFileDisp.Rows.Count > 0)
            {
                // The screen's first main-file row overwrites every existing main row. If no main
                // row exists yet, it is imported as a new one.
                DataRow[] currentRows = fileListDisp.Select("MAIN_FILE_FLG = '1'");
                if (currentRows.Length > 0)
                {
                    foreach (DataRow currentRow in currentRows)
                    {
                        currentRow.ItemArray = mainFileDisp.Rows[0].ItemArray;
                        // RID_CNT is reset to 0 before the comparison. A main file whose original
                        // RID_CNT is not "0" is therefore flagged as modified.
                        currentRow[TBW_FILE.RID_CNT.ToString()] = 0;
                        string fileId = currentRow[TBW_FILE.FILE_ID.ToString()].ToString();
                        if (!string.IsNullOrWhiteSpace(fileId))
                        {
                            // Existing main files are compared with their original row. The [0]
                            // index throws if the FILE_ID is missing from the original list.
                            DataRow updFileRow = fielListOrign.Select("MAIN_FILE_FLG = '1' and FILE_ID = '" + fileId + "'")[0];
                            setFileUpdateFlag(updFileRow, currentRow);
                        }
                    }
                }
                else
                {
                    fileListDisp.ImportRow(mainFileDisp.Rows[0]);
                }
            }

            //画面から削除したのでfileListDispから削除
            foreach (DataRow row in fileRows)
            {
                if (!string.IsNullOrEmpty(row["FILE_ID"].ToString()))
                {
                    // Rows that have a FILE_ID are marked deleted and modified, for the server to
                    // act on. Unsaved rows with no id are simply dropped.
                    row[COLUMNS.MOD_FLG.ToString()] = "1";
                    row[COLUMNS.DEL_FLG.ToString()] = "1";
                    row[TBW_FILE.RID_CNT.ToString()] = 0;
                }
                else
                {
                    fileListDisp.Rows.Remove(row);
                }
            }

            //関連ファイル
            for (int i = 0; i < relatedFileDisp.Rows.Count; i++)
            {
                // Each related file on screen either overwrites its existing row, restoring the
                // flags set just above, or is imported as new.
                DataRow row = relatedFileDisp.Rows[i];
                string fileId = row["FILE_ID"].ToString();
                if (!string.IsNullOrWhiteSpace(fileId))
                {
                    // Rows with a FILE_ID must exist in both fileListDisp and the original list.
                    // Either [0] throws otherwise.
                    DataRow updFileRow = fileListDisp.Select("MAIN_FILE_FLG = '0' and FILE_ID = '" + fileId + "'")[0];
                    DataRow orgFileRow = fielListOrign.Select("MAIN_FILE_FLG = '0' and FILE_ID = '" + fileId + "'")[0];
                    updFileRow.ItemArray = row.ItemArray;
                    setFileUpdateFlag(orgFileRow, updFileRow);
                }
                else
                {
                    fileListDisp.ImportRow(row);
                }
            }

            //プロパティデータ
            DataRow newRow = propertiesDisp.Rows[0];
            DataRow oldRow = propertiesListUpdate.Rows[recordPageCurrent - 1];

            // Stores the merged file list on the current page's row of propertiesListUpdate.
            oldRow[COLUMNS.KANREN_FILE_LIST.ToString()] = fileListDisp;
        }
        /// <summary>
        /// 更新フラグの設定
        /// </summary>
        /// <param name="rowOrigin"></param>
        /// <param name="rowUpdate"></param>
        private void setFileUpdateFlag(DataRow rowOrigin, DataRow rowUpdate)
        {
            // The strings below are compared as text, so "0" and "00" count as different values.
            string updFlg = rowUpdate[DrawingManagementCommon.Const.COMMON.DEL_FLG.ToString()].ToString();
            string yokoPos = rowUpdate[TBW_FILE.IMAGE_YOKO_POSITION.ToString()].ToString();
            string localpath = rowUpdate[COLUMNS.LOCAL_PATH.ToString()].ToString();
            string ridCnt = rowUpdate[TBW_FILE.RID_CNT.ToString()].ToString();
            string ridCntOrg = rowOrigin[TBW_FILE.RID_CNT.ToString()].ToString();
            string yokoPosOrg = rowOrigin[TBW_FILE.IMAGE_YOKO_POSITION.ToString()].ToString();

            // A row is modified if any of these holds: it has a local path (a new upload), its
            // DEL_FLG is "1", its RID_CNT changed, or its horizontal image position changed.
            // Example: original RID_CNT "2" against current "0" gives MOD_FLG "1".
            bool updFlag = false;
            if (!string.IsNullOrWhiteSpace(localpath))
            {
                updFlag = true;
            }
            else if ("1" == updFlg)
            {
                updFlag = true;
            }
            else if (ridCnt != ridCntOrg)
            {
                updFlag = true;
            }
            else if (yokoPos != yokoPosOrg)
            {
                updFlag = true;
            }

            if (updFlag)
            {
                rowUpdate[COLUMNS.MOD_FLG.ToString()] = "1";
            }
            else
            {
                // MOD_FLG is written in both cases, so a flag left from an earlier save is cleared
                // when nothing differs.
                rowUpdate[COLUMNS.MOD_FLG.ToString()] = "0";
            }
        }

        #region 属性項目グループ設定

        /// <summary>
        /// 属性項目グループボタン「＜　」押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_AddZokuseiGroup_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (Spd_ZokuseiGroup.ActiveSheet.RowCount == -1)
                {
                    _ = DmsMessage.ShowMessageAsyncStatic(this, MessageDefine.I010);
                    return;
                }

                //選択済みオブジェクトを削除
                FarPoint.Win.Spread.Model.CellRange range = Spd_ZokuseiGroup.ActiveSheet.GetSelection(0);

                if (range != null)
                {
                    var rowIndex = range.Row;
                    // Reads the row's data before the row is removed from the grid, so the group
                    // data is still available to addZokuseiGroup.
                    var row = Spd_ZokuseiGroup.ActiveSheet.GetDataSourceRowItemArray(range.Row);
                    Spd_ZokuseiGroup.ActiveSheet.Cells[range.Row, 0].Value = false;
                    Spd_ZokuseiGroup.ActiveSheet.RemoveRows(rowIndex, 1);

                    // Adds the group to the displayed property's item list. true means the tab is
                    // rebuilt at once if the group was added.
                    addZokuseiGroup(row, (DataTable)propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()], true);
                    Spd_ZokuseiGroup.ActiveSheet.SetActiveCell(0, 0, UseFocusState.None, true);

                    // Logs the group's display name in title case, followed by the add marker.
                    Traceability("加工:プロパティ画面", "Click", Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(row[DrawingManagementCommon.Const.TBW_ZOKUSEI.ZOKUSEI_GROUP_NAME_DSP.ToString()].ToString()) + "追加");
                }

                // Calls setZokuseiMoveEnable after the grid has changed.
                setZokuseiMoveEnable();

                _ = this.CloseWaitForm();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 属性項目グループボタン「＜　」すべて長押し押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_AddZokuseiGroupAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (Spd_ZokuseiGroup.ActiveSheet.RowCount == -1)
                {
                    _ = DmsMessage.ShowMessageAsyncStatic(this, MessageDefine.I010);
                    return;
                }

                //選択済みオブジェクトを削除
                int rowCnt = Spd_ZokuseiGroup.ActiveSheet.RowCount;
                // Walks from the last row to the first. Each call sets SORT_NO from the komokuList
                // row count at that moment.
                for (int cnt = rowCnt - 1; cnt >= 0; cnt--)
                {
                    var row = Spd_ZokuseiGroup.ActiveSheet.GetDataSourceRowItemArray(cnt);
                    // Passes false so no tab is rebuilt per group. One setZokuseiTabPage(null)
                    // call after the loop rebuilds them all.
                    addZokuseiGroup(row, (DataTable)propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()], false);
                }
                // Empties the group grid in one step instead of removing rows one at a time.
                Spd_ZokuseiGroup.ActiveSheet.RowCount = 0;
                this.setZokuseiTabPage(null);
                Spd_ZokuseiGroup.ActiveSheet.SetActiveCell(0, 0, UseFocusState.None, true);

                Traceability("加工:プロパティ画面", "Click", "全て追加");

                // Calls setZokuseiMoveEnable after the grid has been emptied.
                setZokuseiMoveEnable();

                _ = this.CloseWaitForm();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// グループ追加
        /// </summary>
        /// <param name="groupInfo"></param>
        /// <param name="komokuList"></param>
        /// <param name="isDispData"></param>
        private void addZokuseiGroup(DataRow groupInfo, DataTable komokuList, bool isDispData)
        {
            bool isZokuGroup = false;
            string groupId = groupInfo[TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID.ToString()].ToString();
            DataTable komokuTbl = getDataTable(groupInfo, COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString());
            string where = TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID + " = '" + groupId + "'";
            DataRow[] rows = komokuList.Select(where);
            // SORT_NO is the number of rows whose DEL_FLG is '0', plus one. With 3 such rows, the
            // group gets 4.
            int cunt = komokuList.Select(DrawingManagementCommon.Const.COMMON.DEL_FLG + " = '0'").Length + 1;
            groupInfo[COLUMNS.SORT_NO.ToString()] = cunt;

            isZokuGroup = rows.Length > 0;
            bool isAdd = false;
            // A group already in the list is revived only if it is marked deleted. An active group
            // is left unchanged, and isAdd stays false.
            if (isZokuGroup)
            {
                DataRow updateRow = rows[0];
                if ("1".Equals(updateRow[COLUMNS.DEL_FLG.ToString()]))
                {
                    isAdd = true;
                    // Overwrites the deleted row with the new group data, which includes the fresh
                    // SORT_NO. The item list comes from groupInfo.
                    updateRow.ItemArray = groupInfo.ItemArray;
                    updateRow[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()] = komokuTbl;
                }
            }
            else
            {
                isAdd = true;
                // A group not yet in the list becomes a new row with its own copy of the item
                // table.
                DataRow newRow = komokuList.NewRow();
                newRow.ItemArray = groupInfo.ItemArray;
                newRow[COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString()] = komokuTbl;
                komokuList.Rows.Add(newRow);
            }

            if (isDispData & isAdd)
            {
                // Hides the tab control while the group's tab is built, then shows it again. This
                // happens only when a group was actually added and display was requested.
                Tab_Property.Visible = false;
                setZokuseiTabPage(groupInfo);
                Tab_Property.Visible = true;
            }
        }



        #endregion
        #endregion
        #endregion
    }
}

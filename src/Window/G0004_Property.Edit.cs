/*
 * Implements the editing side of the property form: handlers for temporary save, check-in,
 * checkout cancel and attribute-value editing, plus helpers for the main and related file tables
 * and the nested group tables. Edits go into display DataTables such as propertiesDisp,
 * fileListDisp and the spreads' bound tables, and are compared with propertiesListOrigin, the
 * snapshot taken before editing. The temporary-save and check-in handlers confirm, run
 * checkInput(true), yield once with Task.Delay(1) and then call saveProperties. saveProperties
 * validates again, checks for server-side changes, uploads the main file and posts
 * propertiesListUpdate to the web API. Attribute-value editing runs under Haita locks, one per
 * record in propertiesListOrigin, which are released on cancel or on any lock failure.
 */
using DrawingManagement.Common;
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Files;

namespace DrawingManagement.Window
{
    public partial class G0004_Property : DmsBaseForm
    {

        /// <summary>
        /// 属性値リストから削除処理
        /// </summary>
        /// <returns></returns>
        private void deleteZokuseiGroup(string groupId)
        {
            // Marks or drops one group row in the displayed KOMOKU_LIST. The Select(...)[0]
            // indexing requires a row with that ZOKUSEI_GROUP_ID to exist; otherwise it throws.
            DataTable table = (DataTable)propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
            DataRow row = table.Select("ZOKUSEI_GROUP_ID = '" + groupId + "'")[0];

            //編集中の属性値リストに対象データが存在するか
            if (getOriginGroupRow(recordIdDisp, groupId) != null)
            {
                //Select文で登録対象外 削除フラグを立てる
                row[COLUMNS.DEL_FLG.ToString()] = "1";
                //更新フラグを立てる（SelectResult取得の条件）
                row[COLUMNS.UPD_FLG.ToString()] = "1";
                // Sort number 0 takes the deleted group out of the order that sortList rebuilds.
                // The row itself stays in the table so the update selection still picks it up with
                // its delete flag.
                row[COLUMNS.SORT_NO.ToString()] = 0;
            }
            else
            {
                // A group missing from the pre-edit list was added in this session, so removing
                // the row is enough and nothing has to be flagged for deletion.
                table.Rows.Remove(row);
            }
            // sortList runs after both branches, so the remaining groups are renumbered whether
            // the row was flagged or removed.
            sortList(SORT_KUBUN.KOMOKU);
        }

        /// <summary>
        /// 編集前の属性値リストから引数の値を持ったグループの行を返す
        /// </summary>
        /// <param name="recordId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private DataRow getOriginGroupRow(string recordId, string groupId)
        {
            DataRow result = null;
            // Two-level lookup: first the record's row in propertiesListOrigin, then that row's
            // nested KOMOKU_LIST table. The record must exist in the origin list because
            // selectResult[0] is indexed without a check. Only the group lookup may come back
            // empty, and then the method returns null.
            DataRow[] selectResult = propertiesListOrigin.Select(TBW_RECORD.RECORD_ID + " = '" + recordId + "'");
            DataTable table = (DataTable)selectResult[0][COLUMNS.KOMOKU_LIST.ToString()];
            selectResult = table.Select(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID + " = '" + groupId + "'");
            if (selectResult.Length > 0)
            {
                result = selectResult[0];
            }
            return result;
        }
        /// <summary>
        /// タブページ移動時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Tab_Property_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected tab is processed in every mode. The input checks below run only in
            // WRITE mode.
            changeSelectedTab();
            if (gamenMode != GAMEN.WRITE)
            {
                return;
            }

            // Returns control to the message loop once, so the tab switch is processed before the
            // checks run on the UI thread.
            await Task.Delay(1);

            // Checks are skipped when no tab control was last clicked or when it holds a single
            // page.
            if (lastClickedTab == null || lastClickedTab.TabPages.Count <= 1)
            {
                return;
            }

            // checkInput(false) runs first. checkInput(true) is called only when that first pass
            // succeeds.
            if (!checkInput(false))
            {
                return;
            }
            else
            {
                checkInput(true);
            }
        }

        /// <summary>
        /// 属性値グループ、属性値リストの組み合わせ部分を作成
        /// </summary>
        /// <param name="page"></param>
        protected void setZokuseiInputControls(TabPage page)
        {
            // 追加用
            string tabName = page.Name.Substring(5);
            string groupName = page.Text; //属性グループ名称
            bool CommonFlg = false;

            // Tab page names carry a five-character prefix, and the rest is the group id or
            // "Common". If a spread named Spd_Zokusei plus that suffix already exists, the
            // controls were built earlier, so redraws and focus changes add nothing.
            Control[] sheetControls = page.Controls.Find("Spd_Zokusei" + tabName, true);
            if (sheetControls.Length > 0)
            {
                // タブ再描画、フォーカス移動時の処理を省略
            }
            else
            {
                DataTable properties = (DataTable)propertiesDisp.Rows[0][COLUMNS.KOMOKU_LIST.ToString()];
                DataRow zokuseiGroupRow = null;
                string filter = "";
                // 共通属性はグループ名が固定のため、グループ番号でフィルターする
                if (tabName == "Common")
                {
                    // The common tab matches on group id "1" with no DEL_FLG condition, unlike the
                    // else branch, which also requires DEL_FLG "0".
                    filter = string.Format("{0} = '{1}'", TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID, "1");
                    CommonFlg = true;
                }
                else
                {
                    filter = string.Format("{0} = '{1}' and {2} = '{3}'",
                                                         TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID, tabName, COMMON.DEL_FLG.ToString(), "0");
                }
                DataRow[] zokuseiGroupRows = properties.Select(filter);
                // A tab whose group is missing, or deleted in the non-common case, gets no sheet.
                if (zokuseiGroupRows.Length == 0)
                {
                    return;
                }
                zokuseiGroupRow = zokuseiGroupRows[0];

                if (CommonFlg)
                {
                    // For the common tab, tabName is replaced by GROUP_ID_DISP before the item
                    // table and sheet are created, so those helpers receive the display id instead
                    // of "Common".
                    tabName = zokuseiGroupRow[TBM_ZOKUSEI_GROUP.GROUP_ID_DISP.ToString()].ToString();
                }

                // 属性値リストの作成
                DataTable zokuseiKomokuTable = createZokuseiKomokuTable(zokuseiGroupRow, tabName, groupName, CommonFlg);

                //属性値シート作成
                DmsSpread spreadZokusei = createZokuseiTabSheet(tabName, true);
                // Binds the built item table to the new sheet on this page.
                setTabSpread(zokuseiKomokuTable, spreadZokusei.ActiveSheet, tabName, page);
            }
        }

        /// <summary>
        /// 一時保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void Btn_CheckOut_Click(object sender, EventArgs e)
        {
            // Confirms, validates and then saves without check-in, so CheckInFlg "0" is sent.
            ClearStatusAll();

            if (!ShowConfirmMessage("Q0020"))
            {
                return;
            }

            //エラーチェック
            if (!checkInput(true))
            {
                return;
            }
            //一時保存 登録はできない
            if (isRegisterMode)
            {
                // In register mode the handler stops after validation, and nothing is saved.
                return;
            }

            await Task.Delay(1); // スピナーをだす猶予
            //保存
            saveProperties(false);
        }
        public void RefreshCheckOut()
        {
            // Returns the form to WRITE mode and rebuilds the controls. isUpdated is set to true,
            // as saveProperties does after a successful post.
            setGamenMode(GAMEN.WRITE);
            isUpdated = true;
            initControl(true);
        }
        /// <summary>
        /// チェックインボタン押下（フッター）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_CheckIn_Click(object sender, EventArgs e)
        {
            ClearStatusAll();
            //保存&チェックイン
            if (!ShowConfirmMessage("Q0015"))
            {
                return;
            }
            if (!checkInput(true))
            {
                return;
            }
            await Task.Delay(1); // スピナーをだす猶予
            // Passing true sends CheckInFlg "1". In register mode, it also makes saveProperties
            // reopen the new records in READ mode.
            saveProperties(true);
        }
        /// <summary>
        /// チェックアウト解除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void Btn_CheckCancel_Click(object sender, EventArgs e)
        {
            // Discards the checkout on the client side. After confirmation the form returns to
            // READ and updStatus resets to 0. The display tables are rebuilt, the file list is
            // emptied, and then the main and related record views are redrawn.
            ClearStatusAll();
            //解除
            if (!ShowConfirmMessage("Q0019"))
            {
                return;
            }


            //属性解除
            bool isExecute = true;

            if (isExecute)
            {
                await Task.Delay(1); // スピナーをだす猶予
                setGamenMode(GAMEN.READ);
                updStatus = 0;
                initPropertiesDisp();
                fileListDisp = new DataTable();
                setMainRecordDisp();
                setRelatedRecordDisp();
                setControl();
                initControl(false);
                // isCurrent is one of the conditions loadRealFile checks before opening a main
                // file writable.
                isCurrent = true;
            }
        }
        /// <summary>
        /// 更新ボタン押下（フッター）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_TempSave_Click(object sender, EventArgs e)
        {
            // Follows the same flow as Btn_CheckOut_Click, but with its own confirmation id and no
            // register-mode stop, so it also saves in register mode.
            ClearStatusAll();
            //保存
            if (!ShowConfirmMessage("Q0016"))
            {
                return;
            }

            if (!checkInput(true))
            {
                return;
            }
            await Task.Delay(1); // スピナーをだす猶予
            saveProperties(false);
        }
        /// <summary>
        /// 属性値編集ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_EditAttribute_Click(object sender, EventArgs e)
        {
            // Attribute-value editing needs a lock on every record in propertiesListOrigin. The
            // locks are requested together in one bulk call with reload enabled.
            ClearStatusAll();

            //Multiチェックアウト
            List<DmsHaitaItem> locks = new List<DmsHaitaItem>();
            foreach (DataRow row in propertiesListOrigin.Rows)
            {
                DmsHaitaItem item = new DmsHaitaItem();
                item.HAITA_KBN = HAITA.属性リスト変更.GetDescription();
                item.KEY1 = row["RECORD_ID"].ToString();
                locks.Add(item);
            }
            bool isReload = true;
            HaitaLockBluk(locks, isReload);

            //全てロック成功
            bool allSucceded = true;
            // isHaitaEditable(i) is checked for every lock index without stopping early, and a
            // single failure marks the whole request failed.
            for (int i = 0; i < locks.Count; i++)
            {
                if (!isHaitaEditable(i))
                {
                    allSucceded = false;
                }
            }
            if (allSucceded)
            {
                //編集をロックした場合
                setGamenMode(GAMEN.EDIT);
                setControl();
                initControl(true);
            }
            else
            {
                //ロックに失敗した場合
                //成功したものは全て解除する
                foreach (DataRow row in propertiesListOrigin.Rows)
                {
                    // All-or-nothing: on any failure the lock is released for every origin record.
                    // isHaitaEditable() is then called with no index, and the error message is
                    // shown.
                    HaitaRelese(HAITA.属性リスト変更, new string[] { row["RECORD_ID"].ToString() });
                }
                isHaitaEditable();
                ShowMessage("E0011", "属性値の編集");
            }
        }
        /// <summary>
        /// 属性値編集解除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_EditAttributeCancel_Click(object sender, EventArgs e)
        {
            // Leaving edit mode releases the lock on every origin record before returning to READ.
            foreach (DataRow row in propertiesListOrigin.Rows)
            {
                HaitaRelese(HAITA.属性リスト変更, new string[] { row["RECORD_ID"].ToString() });
            }
            isHaitaEditable();

            setGamenMode(GAMEN.READ);
            setControl();
            initControl(true);
        }
        /// <summary>
        /// 属性値更新ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_EditAttributeUpdate_Click(object sender, EventArgs e)
        {
            // Finishes attribute-value editing for the displayed record. It saves the edited
            // values, rebuilds propertiesListUpdate with getSelectResult and re-locks the record.
            // It then releases the locks for the records in the update list and backs up the
            // record through DmsCommand.
            ClearStatusAll();

            //保存
            if (!ShowConfirmMessage("Q0016"))
            {
                return;
            }
            //入力値チェック
            if (!checkInput(true))
            {
                return;
            }

            await Task.Delay(1); // スピナーをだす猶予

            savePropertyDataInEdiMode();

            propertiesListUpdate = getSelectResult(recordIdDisp, 1);

            string message = DmsLanguage.GetText(LabelId._属性値の編集);
            //対象レコードIDリストを取得
            List<string> updRecordIdList = new List<string>();
            updRecordIdList.Add(recordIdDisp);

            HaitaLock(HAITA.属性リスト変更, updRecordIdList.ToArray());

            // Join用IDリスト
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in propertiesListUpdate.Rows)
            {
                string recordId = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                // Builds a quoted, comma-separated id list. For ids A and B the loop yields
                // "'A','B',", and TrimEnd removes the trailing comma.
                sb.Append("'" + recordId + "',");
            }
            string idList = sb.ToString().TrimEnd(',');

            HaitaRelese(HAITA.属性リスト変更, idList, false, true);
            isHaitaEditable();

            bool success = false;
            string recordId2 = "";
            // The backup runs only when lock index 0, the displayed record, is editable. Its
            // result must report success for that record id.
            if (isHaitaEditable(0))
            {
                recordId2 = updRecordIdList[0];
                var result = DrawingManagement.Common.DmsCommand.GetInstance().BackupRecords(this, new List<string>() { recordId2 }, HAITA.属性リスト変更, message);
                if (result.CheckResult(recordId2))
                {
                    success = true;
                }
                else
                {
                    DMSMessageBox.ShowProccessErrorBulk(message, result.GetErrors());
                }
            }

            //入力をした場合
            if (success)
            {
                // On success the form returns to WRITE with updStatus 0. Any failure, including a
                // lost lock, leaves it in READ.
                updStatus = 0;
                setGamenMode(GAMEN.WRITE);
                setControl();
                initControl(true);
            }
            else
            {
                setGamenMode(GAMEN.READ);
                initControl(false);
            }

            //状態がロールバック入力時の対応
            pnl_Header.Enabled = isStatus0Disp();
            // The header is enabled according to isStatus0Disp, and setControl runs again so the
            // controls match the final mode.
            setControl();
        }
        /// <summary>
        /// 開いているページの背景を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_Gamen_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Only cells in the first table row are painted light gray; the other rows keep their
            // default background.
            if (e.Row == 0)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            }
        }
        protected virtual void saveAsFile(object sender, EventArgs e)
        {
            try
            {

                // Builds a DmsRecordFile from the active row of the related-file sheet's bound
                // table and passes it to SaveAsRealFile. Any exception is reported through
                // ShowException instead of escaping the event handler.
                StatusMessage = "";
                FpSpread spread = Spd_FileRelated;
                SheetView sheet = spread.ActiveSheet;
                DataTable table = (DataTable)sheet.DataSource;
                DataRow row = table.Rows[sheet.ActiveRowIndex];
                DmsRecordFile file = new DmsRecordFile();
                file.FILE_ID = row[TBW_FILE.FILE_ID.ToString()].ToString();
                file.FILE_NAME = row[TBW_FILE.FILE_NAME.ToString()].ToString();
                file.DOC_KIND_KBN = row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
                file.RECORD_ID = row[TBW_FILE.RECORD_ID.ToString()].ToString();

                Common.DmsCommand.GetInstance().SaveAsRealFile(this, file, true);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// ローカルのファイル情報からメインファイル情報を取得し表示用テーブルへ格納する
        /// </summary>
        /// <param name="info"></param>
        private void setMainFile(System.IO.FileInfo info)
        {
            // The main-file sheet is treated as holding at most one row, always at index 0.
            DataTable table = (DataTable)Spd_FileMain.ActiveSheet.DataSource;

            DataRow[] mainFileRows = fileListDisp.Select(TBW_FILE.MAIN_FILE_FLG + " = '1'");

            bool isAdded = table.Rows.Count > 0;
            string fileId = null;
            // A fresh row is built from the local file in every case, so its values are available
            // to whichever branch follows.
            DataRow row = makeNewFileRow(table, info, true, 0);
            if (!isAdded)
            {
                table.Rows.Add(row);
            }
            else
            {
                // indexが0で固定
                DataRow mainRow = table.Rows[0];
                fileId = mainRow[TBW_FILE.FILE_ID.ToString()].ToString();
                if (string.IsNullOrWhiteSpace(fileId))
                {
                    //まだ未保存の新規ファイルなら上書き
                    mainRow.ItemArray = row.ItemArray;
                }
                else
                {
                    // For a main file already saved on the server, FILE_ID and the other columns
                    // are kept. Only the local path, names, extension, REVISE_CAUSE and VALUE_KBN
                    // are replaced, and MOD_FLG "1" with DEL_FLG "0" mark the row as changed and
                    // live.
                    mainRow[COLUMNS.LOCAL_PATH.ToString()] = row[COLUMNS.LOCAL_PATH.ToString()];
                    mainRow[TBW_FILE.FILE_NAME.ToString()] = row[TBW_FILE.FILE_NAME.ToString()];
                    mainRow[TBW_FILE.DOC_KIND_KBN.ToString()] = row[TBW_FILE.DOC_KIND_KBN.ToString()];
                    mainRow[COLUMNS.FILE_NAME_DISP.ToString()] = row[COLUMNS.FILE_NAME_DISP.ToString()];
                    mainRow[TBW_FILE.REVISE_CAUSE.ToString()] = row[TBW_FILE.REVISE_CAUSE.ToString()];
                    // フラグ類
                    mainRow[COLUMNS.MOD_FLG.ToString()] = "1";
                    mainRow[COLUMNS.DEL_FLG.ToString()] = "0";
                    mainRow[TBW_FILE.VALUE_KBN.ToString()] = row[TBW_FILE.VALUE_KBN.ToString()];
                }

            }
        }
        /// <summary>
        /// 表示用テーブルに新規ファイル情報を格納するための行を返す
        /// </summary>
        /// <param name="table"></param>
        /// <param name="info"></param>
        /// <param name="isMainFile"></param>
        /// <param name="sortKey"></param>
        /// <returns></returns>
        private DataRow makeNewFileRow(DataTable table, System.IO.FileInfo info, bool isMainFile, int sortKey)
        {

            // Creates a detached row for an unsaved local file; the caller decides whether to add
            // it or copy from it.
            DataRow row = table.NewRow();
            row[TBW_FILE.RECORD_ID.ToString()] = recordIdDisp;
            row[TBW_FILE.FILE_ID.ToString()] = ""; //未保存のためIDは空欄で返す
            row[TBW_FILE.FILE_NAME.ToString()] = Path.GetFileNameWithoutExtension(info.FullName);// ファイル名を設定しないとnullになるため
            // FILE_NAME holds the name without its extension. DOC_KIND_KBN holds
            // FileInfo.Extension, which includes the dot. For a file plan.dwg they are "plan" and
            // ".dwg", and FILE_NAME_DISP is "plan.dwg".
            row[COLUMNS.FILE_NAME_DISP.ToString()] = Path.GetFileName(info.FullName);
            row[TBW_FILE.MAIN_FILE_FLG.ToString()] = isMainFile ? "1" : "0";
            row[TBW_FILE.DOC_KIND_KBN.ToString()] = info.Extension;
            row[TBW_FILE.KAITEI_NO.ToString()] = "0";
            // The main file takes the first KOMOKU_ID in valueKbnMainList, or "0" when that list
            // is empty. Related files get "9" in both branches.
            if (valueKbnMainList.Rows.Count > 0)
            {
                row[TBW_FILE.VALUE_KBN.ToString()] = isMainFile ? valueKbnMainList.Rows[0]["KOMOKU_ID"].ToString() : "9";
            }
            else
            {
                row[TBW_FILE.VALUE_KBN.ToString()] = isMainFile ? "0" : "9";
            }
            row[TBW_FILE.CREATED_AT.ToString()] = info.CreationTime;
            row[TBW_FILE.UPDATED_AT.ToString()] = info.LastWriteTime;
            row[COLUMNS.FILE_MAKE_USER_NAME.ToString()] = UserInfo.GetInstance().UserName;
            row[COLUMNS.FILE_UPD_USER_NAME.ToString()] = UserInfo.GetInstance().UserName;
            row[COLUMNS.LOCAL_PATH.ToString()] = info.FullName;
            // The sortKey argument is written into the REVISE_CAUSE column. addKanrenFile passes
            // the row count plus one, and setMainFile passes 0.
            row[TBW_FILE.REVISE_CAUSE.ToString()] = sortKey;
            row[COLUMNS.DEL_FLG.ToString()] = "0";
            row[COLUMNS.MOD_FLG.ToString()] = "1";
            return row;
        }
        /// <summary>
        /// 表示中のインデックスのファイルを開く
        /// </summary>
        protected void loadRealFile(DataTable table, int rowIndex, bool isMain = false)
        {
            // A non-empty LOCAL_PATH means the file was picked locally and is opened from disk.
            // Otherwise a FILE_ID means it is stored on the server. A row with neither opens
            // nothing.
            DataRow row = table.Rows[rowIndex];
            string loadFileId = row[TBW_FILE.FILE_ID.ToString()].ToString();
            string localPath = row[COLUMNS.LOCAL_PATH.ToString()].ToString();

            if (!string.IsNullOrWhiteSpace(localPath))
            {
                if (File.Exists(localPath))
                {
                    DmsRecordFile.OpenPath(localPath);
                }
                else
                {
                    // A stored local path that no longer exists is reported, with the path as the
                    // message argument.
                    DMSMessageBox.ShowMessage("E0099", localPath);
                }
            }
            else if (!string.IsNullOrWhiteSpace(loadFileId))
            {
                DmsRecordFile file = new DmsRecordFile(row);
                bool isReadOnly = true;
                //チェックアウト中のメインファイルのみ書き込み可能
                if (isCurrent && isMain && updStatus == 1)
                {
                    // A file opens writable only when it is the main file, the form is current and
                    // updStatus is 1, and that route first checks the server state in
                    // GetCurrentMainFile. Every other file opens read-only.
                    isReadOnly = false;
                }
                if (isReadOnly)
                {
                    StecLogger.Debug(String.Format("{0}のため読み取り専用で開く", isMain ? "履歴取得の" : "関連ファイルの"));
                    DmsCommand.GetInstance().OpenRealFile(this, new List<DmsRecordFile>() { file });
                }
                else
                {
                    StecLogger.Debug("チェックアウト中のメインファイルのため、整合性確認必要");
                    // 最新計算ファイルチェック
                    GetCurrentMainFile(file);
                }
            }
        }
        /// <summary>
        /// メインファイルの場合の、正しい最新情報取得
        /// </summary>
        /// <param name="rowFileInfo"></param>
        protected virtual void GetCurrentMainFile(DmsRecordFile rowFileInfo)
        {
            // Asks the server for the record's current main-file information and returns silently
            // when nothing comes back.
            List<DmsRecordFile> data = DmsCommand.GetInstance().GetCurrentInfo(this, new string[] { recordIdDisp }, true);
            if (data == null || data.Count == 0) return;

            DmsRecordFile selectResultFile = data[0];
            bool MismatchFlag = false;

            // エラーが発生していればエラーメッセージのまま何もしない
            if (!string.IsNullOrWhiteSpace(selectResultFile.ResMessageId))
            {
                MismatchFlag = true;
            }
            else
            {
                // Any of these conditions forces a mismatch: an error message id in the reply, a
                // revision other than revisionLastest, a different FILE_ID, or a different
                // extension. Extensions are compared without regard to case, so ".DWG" equals
                // ".dwg", and a null extension counts as empty.
                if (selectResultFile.KAITEI_NO != revisionLastest
                    || selectResultFile.FILE_ID != rowFileInfo.FILE_ID)
                {
                    MismatchFlag = true;
                }
                string localDocKind = rowFileInfo.DOC_KIND_KBN ?? string.Empty;
                string currentDocKind = selectResultFile.DOC_KIND_KBN ?? string.Empty;
                if (!currentDocKind.ToLower().Equals(localDocKind.ToLower()))
                {
                    MismatchFlag = true;
                }
            }

            if (MismatchFlag)
            {
                // On mismatch the file is not opened and the record list is refreshed. Otherwise
                // the server's data list is opened, not the row that was passed in.
                DMSMessageBox.ShowMessage("E0114");

                //操作対象の図面情報フォームが既に開かれている場合は、限られた情報を更新する
                refreshCommitedRecordList(new List<string>() { recordIdDisp });
            }
            else
            {
                DmsCommand.GetInstance().OpenMainFileCommon(this, data);
            }
        }

        protected virtual void loadPdfFile(string recordId, int kaiteiNo)
        {
            // DownloadPdf fetches the record's PDF for the given revision. Only when it returns
            // true is the path built from Hidden_PdfPath and Hidden_PdfFileName and passed to
            // Process.Start, which opens it with the associated application.
            DmsRecordFile file = new DmsRecordFile();
            file.RECORD_ID = recordId;
            file.KAITEI_NO = kaiteiNo;
            if (file.DownloadPdf(this, true, false, false))
            {
                //PDF開く
                string path = file.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + file.Hidden_PdfFileName;
                System.Diagnostics.Process.Start(path);
            }
        }
        private bool checkPdfFilePath(string recordId, int kaiteiNo, out string filePath)
        {
            // For a null or empty record id, returns false with an empty path and does not touch
            // the file system.
            bool result = false;
            filePath = "";
            if (string.IsNullOrEmpty(recordId)) return result;

            DmsRecordFile file = new DmsRecordFile();
            file.RECORD_ID = recordId;
            file.KAITEI_NO = kaiteiNo;
            file.SetHiddenPath(false);
            // The file is looked for under Hidden_PdfPath as recordId_kaiteiNo, PDF before TIF.
            // For record R1 at revision 2 it tries R1_2.pdf, then R1_2.tif.
            string tifPath = file.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + recordId + "_" + kaiteiNo;
            if (File.Exists(tifPath + ".pdf"))
            {
                filePath = tifPath + ".pdf";
                result = true;
            }
            else if (File.Exists(tifPath + ".tif"))
            {
                filePath = tifPath + ".tif";
                result = true;
            }

            return result;
        }

        private void moveFileRow(int fromIndex, int toIndex)
        {
            FpSpread spread = Spd_FileRelated;
            SheetView sheet = spread.ActiveSheet;
            DataTable table = (DataTable)sheet.DataSource;
            int toRowIndex = table.Rows.Count < toIndex ? toIndex : table.Rows.Count - 1;
            DataRow from = table.Rows[fromIndex];
            DataRow to = table.Rows[toRowIndex];

            // The row's values are copied into a new row at toIndex, and then the original is
            // removed by reference. Removing by reference finds the right row even when the insert
            // has shifted it down because toIndex is at or before fromIndex. sortList then
            // renumbers.
            DataRow newRow = table.NewRow();
            newRow.ItemArray = from.ItemArray;
            table.Rows.InsertAt(newRow, toIndex);
            table.Rows.Remove(from);

            sortList(SORT_KUBUN.FILE);
        }
        /// <summary>
        /// SPREAD 行タグの複数移動
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="count"></param>
        private void moveMulti(int from, int to, int count)
        {
            // ここで取得した順序をSpreadのSelectedで再取得するとずれる
            DataTable table = (DataTable)Spd_FileRelated.DataSource;

            // Moves count consecutive rows, starting at from, so that the block lands at to.
            DataRow[] sourceRows = new DataRow[count];
            DataRow[] cloneRows = new DataRow[count];

            // When moving down, the block's last row must end at to, so insertion starts at to -
            // (count - 1). Moving from 1 to 5 with count 3 gives 3, and the block fills indexes 3
            // to 5 after the three originals are removed. When moving up, insertion starts at to.
            int from_base = from < to ? to - (count - 1) : to; // 後ろに下がるとき
            // 削除する行を取得
            for (int i = 0; i < count; i++)
            {
                DataRow row = table.Rows[from + i];
                DataRow cloneRow = table.NewRow();
                cloneRow.ItemArray = row.ItemArray;

                sourceRows[i] = row;
                // Clones are stored in reverse because each one is inserted at the same index and
                // pushes the earlier ones down. For rows A, B and C the inserts are C, B, A, and
                // the final order is A, B, C again.
                cloneRows[count - (i + 1)] = cloneRow;
            }
            for (int i = 0; i < count; i++)
            {
                // All originals are removed before any clone is inserted, so from_base refers to
                // the table without the block.
                table.Rows.Remove(sourceRows[i]);
            }
            for (int i = 0; i < count; i++)
            {
                table.Rows.InsertAt(cloneRows[i], from_base);
            }
        }

        /// <summary>
        /// 関連図面の追加
        /// </summary>
        /// <param name="files"></param>
        private void addKanrenFile(string[] files)
        {
            // Adds the given files as related files, one row each, and renumbers once with
            // sortList at the end.
            DataTable table = (DataTable)Spd_FileRelated.ActiveSheet.DataSource;
            for (int i = 0; i < files.Length; i++)
            {
                string filePath = files[i];
                FileInfo info;
                if (DmsFileCheck.CheckFile(filePath, out info))
                {
                    // Paths that fail DmsFileCheck.CheckFile, or that already appear in
                    // LOCAL_PATH, are skipped. Single quotes are doubled so the path is a valid
                    // string literal in the DataTable filter.
                    DataRow[] existedRows = table.Select("LOCAL_PATH = '" + info.FullName.Replace("'", "''") + "'");
                    if (existedRows.Length > 0)
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }

                int sourceRowIndex = 0;
                bool isSameName = false;
                string valueKbn = string.Empty;
                // 合致するファイルがあった場合一度消して最後尾に追加
                foreach (DataRow row in table.Rows)
                {
                    // A row whose name plus extension equals the new file's name is treated as the
                    // file being replaced. Its VALUE_KBN is kept, the row is removed and its index
                    // is remembered. The loop breaks right after the removal, so the collection is
                    // not enumerated after it changes.
                    string filename = row[TBW_FILE.FILE_NAME.ToString()].ToString()
                                    + row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
                    if (filename.Equals(info.Name))
                    {
                        valueKbn = row[TBW_FILE.VALUE_KBN.ToString()].ToString();
                        table.Rows.Remove(row);
                        isSameName = true;
                        break;
                    }

                    sourceRowIndex++;
                }

                //DataTableへ登録
                int sortKey = table.Rows.Count + 1;
                // sortKey is computed after any removal. With four rows and a match at index 1,
                // the match is removed, sortKey is 4 and the new row is appended at index 3, then
                // moveFileRow(3, 1) moves it back to index 1. When the match was already last,
                // sourceRowIndex + 1 equals sortKey and no move happens.
                DataRow newRow = makeNewFileRow(table, info, false, sortKey);
                if (!string.IsNullOrWhiteSpace(valueKbn))
                {
                    // The replaced file's VALUE_KBN overrides the "9" that makeNewFileRow sets for
                    // related files.
                    newRow[TBW_FILE.VALUE_KBN.ToString()] = valueKbn;
                }
                table.Rows.Add(newRow);
                //移動処理
                if (isSameName && sourceRowIndex + 1 != sortKey)
                {
                    moveFileRow(sortKey - 1, sourceRowIndex);
                }
            }
            sortList(SORT_KUBUN.FILE);
        }

        /// <summary>
        /// 一時保存もしくはチェックインの際の保存処理
        /// </summary>
        /// <param name="isCheckin"></param>
        protected virtual void saveProperties(bool isCheckin)
        {
            // Save path shared by temporary save and check-in. The steps run in a fixed order:
            // write the local data, detect edit-mode changes, check all data, check server-side
            // changes, upload the main file, then post propertiesListUpdate in one web request.
            // Any failed step returns before the request is sent.
            StatusMessage = "";
            // 表示変更なしでも入力チェックエラー解除のため実行


            if (isEditable || gamenMode == GAMEN.EDIT && revisionDisp == 0) // 編集モードと修正丌可能開訂は、編集時の入力チェックを行わない
            {
                // The condition reads as isEditable || (EDIT mode && revisionDisp == 0), because
                // && binds tighter than ||. File data is saved only outside EDIT mode.
                checkInput(true);
                savePropertyData();

                if (gamenMode != GAMEN.EDIT) // 編集モードでは、ファイルを触らない
                {
                    saveFileData();
                }
            }
            // 編集モードでは初期値から変更されていないか判定する
            {
                // In EDIT mode, each record in propertiesListUpdate is compared item by item with
                // the same record, revision, group and item in propertiesListOrigin. A differing
                // ZOKUSEI_SELECT_ID or ZOKUSEI_VALUE sets isAnyUpdate. Items with no counterpart
                // in the origin list are not counted as changes.
                if (gamenMode == GAMEN.EDIT)
                {
                    foreach (DataRow urow in propertiesListUpdate.Rows)
                    {
                        string uQryRecordId = urow["RECORD_ID"].ToString();
                        string uQryRevisionNo = urow["KAITEI_NO"].ToString();
                        bool isAnyUpdate = false;
                        DataTable utargetTable = (DataTable)urow["KOMOKU_LIST"];
                        foreach (DataRow urow1 in utargetTable.Rows)
                        {
                            string uQryZokuseiGroupId = urow1["ZOKUSEI_GROUP_ID"].ToString();

                            // グループを処理する
                            DataTable uzokuseiKomokuList = (DataTable)urow1["ZOKUSEI_KOMOKU_LIST"];

                            foreach (DataRow urow2 in uzokuseiKomokuList.Rows)
                            {
                                string uQryZokuseiKomokuId = urow2["ZOKUSEI_KOMOKU_ID"].ToString();
                                string uQryZokuseiSelectId = urow2["ZOKUSEI_SELECT_ID"].ToString();
                                string uQryZokuseiValue = urow2["ZOKUSEI_VALUE"].ToString();

                                DataRow[] oDataRows = propertiesListOrigin.Select(string.Format("RECORD_ID='{0}' and KAITEI_NO={1}", uQryRecordId, uQryRevisionNo));
                                if (oDataRows != null && oDataRows.Length > 0)
                                {
                                    DataTable otargetTable = (DataTable)oDataRows[0]["KOMOKU_LIST"];
                                    DataRow[] oGroupRwos = otargetTable.Select(string.Format("ZOKUSEI_GROUP_ID='{0}'", uQryZokuseiGroupId));
                                    if (oGroupRwos != null && oGroupRwos.Length > 0)
                                    {
                                        DataTable oQryZokuseiKomokuTable = (DataTable)oGroupRwos[0]["ZOKUSEI_KOMOKU_LIST"];
                                        DataRow[] oQryKomokuRows = oQryZokuseiKomokuTable.Select(string.Format("ZOKUSEI_KOMOKU_ID='{0}'", uQryZokuseiKomokuId));
                                        if (oQryKomokuRows != null && oQryKomokuRows.Length > 0)
                                        {
                                            string oQryZokuseiSelectId = oQryKomokuRows[0]["ZOKUSEI_SELECT_ID"].ToString();
                                            string oQryZokuseiValue = oQryKomokuRows[0]["ZOKUSEI_VALUE"].ToString();

                                            if (!oQryZokuseiSelectId.Equals(uQryZokuseiSelectId)) isAnyUpdate = true;
                                            if (!oQryZokuseiValue.Equals(uQryZokuseiValue)) isAnyUpdate = true;

                                        }
                                    }
                                }
                            }
                        }
                        if (isAnyUpdate)
                        {
                            urow["UPD_STATUS"] = "9"; // 初期提示から変更したら別の値にして比較を外れさせる
                        }
                    }
                }
            }

            //入力データの最終チェック
            string message = DmsLanguage.GetText(
                                    isCheckin ?
                                    LabelId._チェックイン :
                                    gamenMode == GAMEN.EDIT ? LabelId._属性値の編集 : LabelId._一時保存);

            // The label is check-in when isCheckin is true, attribute editing in EDIT mode, and
            // temporary save otherwise. It serves as the process name in messages and in the
            // request. When the final check fails, the failing tab, row and column are shown and
            // checkInput(false) runs before returning.
            if (!checkAllData(out int tabIndex, out int rowIndex, out string columnHead, message))
            {
                setPropertyDisp(tabIndex, rowIndex, columnHead);
                checkInput(false);
                return;
            }

            // 保存直前に最新情報をサーバから取り直して反映
            List<string> updRecordIds;
            // A failing getRecordChanges stops the save. A non-empty list of records changed on
            // the server also stops it, after those records are refreshed.
            if (!getRecordChanges(out updRecordIds))
            {
                return;
            }
            if (updRecordIds.Count > 0)
            {
                //開訂廃止が変更されていた場合は警告ダイアログを表示して更新する
                DMSMessageBox.ShowMessage("E0114");
                refreshCommitedRecordList(updRecordIds);
                return;
            }

            //メインファイルのアップロード
            if (!uploadHiddenMainFile())
            {
                return;
            }

            // With files to upload, the file-upload API is used; otherwise the plain post API is
            // used. Both requests carry the same parameters.
            List<DmsFileUploadItem> uploadFiles = getUploadFileList();
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = uploadFiles.Count > 0 ?
                    CustomWebAPI.G0004_PropertyFileUpload : CustomWebAPI.G0004_Property;
                request.ProcId = ProcDefine.PROC_3;
                request.ProcName = message;
                request.Language = SystemVariable.ApplicationLanguage;
                request.SetParams(JSON.PropertiesList.ToString(), propertiesListUpdate);
                request.SetParams(JSON.CheckInFlg.ToString(), isCheckin ? "1" : "0");
                request.SetParams(JSON.Sysdate.ToString(), _sysdate);
                Task<bool> postRequest = uploadFiles.Count > 0 ?
                    request.FileuploadAsync(uploadFiles, false) : request.DoPostAsync(false);

                bool isAlertsOnly = false;
                List<string> updRecordList = null;
                List<DmsRecordFile> uploadedFiles = null;
                Dictionary<string, string> registeredTempRecords = null;
                // Reading Result waits for the request to complete. A true result takes the normal
                // path. A false result with a response body is handled as a partial update, whose
                // refresh list and uploaded files are still processed.
                if (postRequest.Result)
                {
                    // isUploadError starts true when nothing was uploaded, and is also set to true
                    // when an upload returned no error files, so record errors are examined in
                    // both cases. It stays false only when file errors were shown.
                    bool isUploadError = uploadFiles.Count == 0;
                    isUpdated = true;

                    updRecordList = request.DeserializeObject<List<string>>(JSON.RefreshRecords.ToString());
                    uploadedFiles = request.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");
                    registeredTempRecords = request.DeserializeObject<Dictionary<string, string>>("RegisteredTempRecords");
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                    }
                    else
                    {
                        if (!isUploadError)
                        {
                            // ファイルアップロード時のエラーファイル
                            List<DmsRecordFile> uploadErrorFiles =
                                request.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                            if (uploadErrorFiles != null && uploadErrorFiles.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(request.ProcName, uploadErrorFiles);
                            }
                            else
                            {
                                isUploadError = true;

                            }
                        }
                        if (isUploadError)
                        {
                            List<DmsRecordFile> updErrorRecords =
                                request.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                            if (updErrorRecords != null && updErrorRecords.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(request.ProcName, updErrorRecords);
                            }
                            else
                            {
                                // isAlertsOnly is set only when the reply has no message id and no
                                // file or record errors, which is the full-success case.
                                isAlertsOnly = true;
                            }
                        }
                    }
                }
                else if (request.ResJson != null)
                {
                    isUpdated = true;
                    //部分更新を行った時の処理。最新属性値を取り戻す
                    updRecordList = request.DeserializeObject<List<string>>(JSON.RefreshRecords.ToString());
                    uploadedFiles = request.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");
                    registeredTempRecords = request.DeserializeObject<Dictionary<string, string>>("RegisteredTempRecords");
                    base.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                }
                // Local copies of main files that the server reports as uploaded are deleted,
                // after both full and partial success.
                if (uploadedFiles != null && uploadedFiles.Count > 0)
                {
                    deleteUploadedMainFiles(uploadedFiles);
                }
                if (isAlertsOnly)
                {
                    DMSMessageBox.ShowMessage("I0001", request.ProcName);
                    // Records registered from temporary ids are passed to changeTempRecordIds
                    // before the form is reinitialized.
                    if (registeredTempRecords.Keys.Count > 0)
                    {
                        changeTempRecordIds(registeredTempRecords);
                    }
                    if (isRegisterMode)
                    {
                        // 登録後は登録したレコードで開き直す
                        List<string> ids = new List<string>();
                        foreach (DataRow row in propertiesListUpdate.Rows)
                        {
                            ids.Add(row[TBW_RECORD.RECORD_ID.ToString()].ToString());
                        }
                        // After a first registration, the form reloads with the ids from
                        // propertiesListUpdate and leaves register mode. A check-in reopens
                        // read-only, and a temporary save reopens checked out.
                        _recordIdList = ids.ToArray();
                        isRegisterMode = false;
                        if (isCheckin)
                        {
                            //チェックインの場合は読み取りで開く
                            setGamenMode(GAMEN.READ);
                        }
                        else
                        {
                            //一時保存の場合はチェックアウトで開く
                            setGamenMode(GAMEN.WRITE);
                        }
                    }

                    initControl(true);
                }
                else if (updRecordList != null && updRecordList.Count > 0)
                {
                    // When the save was not a full success but the server named records to
                    // refresh, temporary ids are updated first and then those records are
                    // reloaded.
                    if (registeredTempRecords.Keys.Count > 0)
                    {
                        changeTempRecordIds(registeredTempRecords);
                    }
                    refreshCommitedRecordList(updRecordList);
                }
            }
        }
    }
}

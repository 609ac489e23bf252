/*
 * Runs the record list and approval route parts of the application form. It checks and sends the
 * route of up to ten approval levels. Each level has a kind combo and a user combo, found by name
 * inside Panel_ShoninList. setRequestParameters builds the web request: new applications send the
 * route and levels, while existing ones send the request id, level and a status code. Clicks on
 * Spr_RecordList open a record's PDF or a context menu. getSelectedIds must refresh the
 * selectedIds and selectedRows fields before the PDF and property actions read them.
 */
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using static DrawingManagementCommon.Const.TBW_RECORD;
using LANGUAGE = DrawingManagementCommon.Lang.DmsLanguage;
using LabelId = DrawingManagementCommon.Lang.LabelId;

namespace DrawingManagement.Window
{
    public partial class G0007_Shinsei : DmsBaseForm
    {
        // 承認ルートのユーザが入力されたらチェックを行う
        private void checkShoninLevelInput(int level)
        {
            string shoninKbnObj = "Cmb_ShoninKbnLv" + level;
            string shoninUserObj = "Cmb_ShoninUserLv" + level;
            DmsComboBox cmbshkLv = ((DmsComboBox)this.Panel_ShoninList.Controls.Find(shoninKbnObj, true)[0]);
            DmsComboBox cmbshuLv = ((DmsComboBox)this.Panel_ShoninList.Controls.Find(shoninUserObj, true)[0]);
            LabelId kbnLabelId = (LabelId)System.Enum.Parse(typeof(LabelId), ("shoninKbnLV" + level));
            LabelId userLabelId = (LabelId)System.Enum.Parse(typeof(LabelId), ("shoninUserLV" + level));

            if (level == 1)
            {
                Validator.ValidateRequiredSelected(LANGUAGE.GetText(LabelId._255) /*"承認区分1"*/, cmbshkLv);
                Validator.ValidateRequiredSelected(LANGUAGE.GetText(LabelId._274) /*"承認ユーザ1"*/, cmbshuLv);
            }
            else
            {
                // Levels 2–10 are only required once their kind or their user has input.
                // A kind with no selection has a null SelectedValue and counts as no input.
                if (!string.IsNullOrWhiteSpace(Convert.ToString(cmbshkLv.SelectedValue)) ||
                    !string.IsNullOrWhiteSpace(cmbshuLv.Text))
                {
                    Validator.ValidateRequiredSelected(LANGUAGE.GetText(kbnLabelId), cmbshkLv);
                    Validator.ValidateRequiredSelected(LANGUAGE.GetText(userLabelId), cmbshuLv);
                }
            }

            // 再帰呼出
            if (level < 10) checkShoninLevelInput(level + 1);

        }

        // 承認者に設定されたユーザがすでに存在した場合は重複エラーとする
        private void setErrorColorDuplicateShoninUser(string targetUserId)
        {
            for (var i = 0; i < 10; i++)
            {
                var level = i + 1;
                var cmbUserLv = $"Cmb_ShoninUserLv{level}";
                var cmbLv = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbUserLv, true)[0];
                var target = cmbLv.SelectedValue.ToString();
                if (!string.IsNullOrWhiteSpace(target) &&
                    targetUserId.Equals(target)) cmbLv.SetErrorColor();
            }
        }

        /// <summary>
        /// Fills req for the current mode. For MODE.NEW it sends the copy flag, route data, all ten
        /// levels and the record ids. For any other mode it sends the request id and the current
        /// level. The approval comment is sent in both modes.
        /// </summary>
        protected virtual void setRequestParameters(DmsWebRequest req)
        {

            if (shinseiMode == MODE.NEW)
            {
                //承認ルートの情報を入れ込む
                var selectedShoninRouteId = Cmb_ShoninRoute.SelectedValue.ToString();
                // 起案種別(0=起案、1=複写)
                req.SetParams(PARAMETERS.COPY_FLG.ToString(), copyFlg);

                // 承認ルート名称が可変なら追加
                if (Txt_ShoninRouteName.Enabled == true)
                {
                    req.SetParams(PARAMETERS.SHONIN_ROUTE_USER_ID.ToString(), UserInfo.GetInstance().UserId);
                    req.SetParams(PARAMETERS.SHONIN_ROUTE_NAME.ToString(), Txt_ShoninRouteName.Text);
                }
                else
                {
                    // 承認ルート名称が不可なら承認ルート名称・承認ルートIDを送信
                    if (!string.IsNullOrWhiteSpace(selectedShoninRouteId))
                    {
                        // If the levels on screen still match the stored route, only its id is
                        // sent. If they were edited and Chk_RegisterShoninRoute is unchecked, no
                        // route id or name is sent, and the server gets only the per-level values
                        // from setShoninListInfo.
                        if (isAllEqual(selectedShoninRouteId)) // 修正があるかを判定
                        {
                            // 承認ルートID
                            req.SetParams(PARAMETERS.SHONIN_ROUTE_ID.ToString(), selectedShoninRouteId);
                        }
                        else
                        {
                            // 画面から編集されていた場合はスキップし、テーブルの情報を使用する
                            if (Chk_RegisterShoninRoute.Checked)
                            {
                                // 承認ルートID
                                req.SetParams(PARAMETERS.SHONIN_ROUTE_ID.ToString(), selectedShoninRouteId);
                                // Looks up the selected route's owner in shoninRouteList and sends
                                // it with the route name. The loop stops at the first matching
                                // row. If no row matches, only the route id is sent.
                                foreach (DataRow row in shoninRouteList.Rows)
                                {
                                    if (row[PARAMETERS.SHONIN_ROUTE_ID.ToString()].Equals(selectedShoninRouteId))
                                    {
                                        var shoninRouteUserId =
                                            row[PARAMETERS.SHONIN_ROUTE_USER_ID.ToString()].ToString();
                                        // 承認ルートを新規作成する場合は変数をセット
                                        req.SetParams(PARAMETERS.SHONIN_ROUTE_USER_ID.ToString(), shoninRouteUserId);
                                        req.SetParams(PARAMETERS.SHONIN_ROUTE_NAME.ToString(), Txt_ShoninRouteName.Text);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Per-level kind, user and status are sent in every new-application case,
                // whichever route branch ran above.
                setShoninListInfo(req);

                // 修正対象記録ID
                req.SetParams(PARAMETERS.RECORD_ID_LIST.ToString(), recordIdList);
            }
            else
            {
                // 申請ID
                req.SetParams(PARAMETERS.REQUEST_ID.ToString(), requestId);

                // 現在の申請レベル
                req.SetParams(PARAMETERS.SHONIN_LEVEL.ToString(), shoninLevel);

                // 状態
                if (req.WebAPI.Equals(CustomWebAPI.Shonin))
                {
                    req.SetParams(PARAMETERS.STATUS.ToString(), "2");
                }
                else if (req.WebAPI.Equals(CustomWebAPI.Sashimodoshi))
                {
                    req.SetParams(PARAMETERS.STATUS.ToString(), "3");
                }
            }

            // コメント
            req.SetParams(PARAMETERS.SHONIN_COMMENT.ToString(), Txt_ShoninComment.Text);

        }

        /// <summary>
        /// Compares every matching row of shoninRouteList with the ten kind and user combos. It
        /// returns false at the first difference. Comparison uses object.Equals, so the cell value
        /// and SelectedValue must match in both type and value, and a DBNull cell never equals a
        /// null selection. If routeId matches no row, nothing is compared and the result is true.
        /// </summary>
        protected virtual bool isAllEqual(string routeId)
        {
            foreach (DataRow row in shoninRouteList.Rows)
            {
                if (row[PARAMETERS.SHONIN_ROUTE_ID.ToString()].Equals(routeId))
                {
                    for (var i = 0; i < 10; i++)
                    {
                        var level = i + 1;
                        var cmbKbnLv = $"Cmb_ShoninKbnLv{level}";
                        var cmbUserLv = $"Cmb_ShoninUserLv{level}";
                        var kbnLv = $"SHONIN_KBN_LV{level}";
                        var userLv = $"SHONIN_USER_ID_LV{level}";

                        var cmbKbn = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbKbnLv, true)[0];
                        var cmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbUserLv, true)[0];
                        if (!row[kbnLv].Equals(cmbKbn.SelectedValue) ||
                            !row[userLv].Equals(cmbUser.SelectedValue))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A non-empty requestId means an existing application is open, giving UPDATE; otherwise
        /// NEW.
        /// </summary>
        private MODE getShinseiMode()
        {
            if (!string.IsNullOrEmpty(requestId))
            {
                return MODE.UPDATE;
            }
            return MODE.NEW;
        }

        private void Spr_RecordList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // 列ヘッダ/行ヘッダはスキップする
                if (e.ColumnHeader || e.RowHeader) return;
                var sheet = this.Spr_RecordList.ActiveSheet;

                // A left click on the FILE_IMAGE column opens that row's PDF directly. Other
                // columns do nothing on a single click.
                if (e.Button == MouseButtons.Left) // 左クリック時
                {
                    if (sheet.Columns[e.Column].DataField == "FILE_IMAGE")
                    {
                        // PDF 表示
                        showRecordImagePDF(e.Row);
                    }
                }
                // 右クリックメニュー
                else if (e.Button == MouseButtons.Right)
                {
                    // ※右クリックは1行選択時にメニューを上部に表示するため、意図した動作になるように制御

                    // 指定行の選択状態を確認
                    var cellRange = sheet.GetSelections();
                    bool isSelected = false;
                    // A selection covers rows Row through Row + RowCount - 1. For example, Row 3
                    // with RowCount 4 covers rows 3 to 6, so a right click on row 6 keeps the
                    // existing multi-row selection.
                    foreach (var selection in cellRange)
                    {
                        if (e.Row >= selection.Row && e.Row <= selection.Row + (selection.RowCount - 1))
                        {
                            isSelected = true;
                            break;
                        }
                    }

                    // 前回選択されていなかった場合は選択状態をクリアして指定行を単一選択する
                    if (!isSelected)
                    {
                        // Right-clicking outside the selection replaces it with the clicked row
                        // alone. AddSelection with -1 for column and column count spans every
                        // column of that row.
                        sheet.SetActiveCell(e.Row, e.Column);
                        sheet.ClearSelection();
                        sheet.AddSelection(e.Row, -1, 1, -1);
                    }

                    // 行を選択していない場合は、メニューを表示しない。
                    if (sheet.SelectionCount == 0) return;

                    // Spr_RecordListのコンテキストメニューを表示する。
                    this.context.Show(this.Spr_RecordList, e.X, e.Y);
                }
            }
            catch (Exception err)
            {
                ShowException(err);
            }
        }

        /// <summary>
        /// Menu event handler that routes to openProperty() and shows any exception instead of
        /// letting it escape the event.
        /// </summary>
        private void openProperty(object sender, EventArgs e)
        {
            try
            {
                openProperty();
            }
            catch (Exception err)
            {
                ShowException(err);
            }
        }

        /// <summary>
        /// Works on selectedIds and selectedRows as getSelectedIds last left them. context_opening
        /// refreshes them when the menu opens.
        /// </summary>
        protected virtual void menuOpenPDF_Click(object sender, EventArgs e)
        {
            try
            {
                // #3107 OpenPDFはメッセージ消す
                StatusMessage = "";

                if (selectedIds.Length == 1)
                {
                    // An int.Parse failure here is outside any inner try, so the outer catch shows
                    // it.
                    var RECORD_ID = selectedRows[0][TBW_RECORD.RECORD_ID.ToString()].ToString();
                    var RecordKaiteiNo = int.Parse(selectedRows[0][TBW_RECORD.KAITEI_NO.ToString()].ToString());
                    DmsRecordFile dmsRecordFile = new DmsRecordFile();
                    dmsRecordFile.RECORD_ID = RECORD_ID;
                    dmsRecordFile.KAITEI_NO = RecordKaiteiNo;
                    // PDFファイルはブラウザを使わずにダウンロードして、ファイル自体を開く
                    if (dmsRecordFile.DownloadPdf(this, true, true, false))
                    {
                        // The local path is built from the hidden folder and file name that
                        // DownloadPdf sets on the object.
                        string viewFile = dmsRecordFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + dmsRecordFile.Hidden_PdfFileName;
                        // OpenPath opens the file with the program associated with its type
                        // (xdg-open outside Windows).
                        DmsRecordFile.OpenPath(viewFile);
                    }
                }
                else if (selectedIds.Length > 1)
                {
                    // In bulk mode, failures whose message id allows continuing are collected and
                    // reported together after the loop. Any other failure, or any exception, shows
                    // at once and stops the remaining downloads. PDFs already opened stay open.
                    List<DmsRecordFile> failed = new List<DmsRecordFile>();
                    foreach (var row in selectedRows)
                    {
                        var RECORD_ID = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                        var RecordKaiteiNo = int.Parse(row[TBW_RECORD.KAITEI_NO.ToString()].ToString());
                        DmsRecordFile dmsRecordFile = new DmsRecordFile();
                        dmsRecordFile.RECORD_ID = RECORD_ID;
                        dmsRecordFile.KAITEI_NO = RecordKaiteiNo;
                        try
                        {
                            // PDFファイルはブラウザを使わずにダウンロードして、ファイル自体を開く
                            // isOpeningMessage = falseで処理中メッセージ表示しない
                            if (dmsRecordFile.DownloadPdf(this, false, true, false))
                            {
                                string viewFile = dmsRecordFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + dmsRecordFile.Hidden_PdfFileName;
                                DmsRecordFile.OpenPath(viewFile);
                            }
                            else
                            {
                                if (DmsMessage.IsCanContinu(dmsRecordFile.ResMessageId))
                                {
                                    // RECORD_NAME is copied onto the failed item so the bulk error
                                    // list can name each record.
                                    var RECORD_NO = row[TBW_RECORD.RECORD_NAME.ToString()].ToString();
                                    dmsRecordFile.RECORD_NAME = RECORD_NO;
                                    failed.Add(dmsRecordFile);
                                }
                                else
                                {

                                    // 失敗の場合は、失敗内容を表示し、処理を中断する。
                                    DMSMessageBox.ShowMessage(dmsRecordFile.ResMessageId, dmsRecordFile.ResMessageArgs);
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowException(ex);
                            break;
                        }
                    }
                    if (failed.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(LANGUAGE.GetText(LabelId._99) /* 図面出力*/, failed);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Spr_RecordList_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // 列ヘッダ/行ヘッダはスキップする
                var sheet = this.Spr_RecordList.ActiveSheet;
                if (e.ColumnHeader || e.RowHeader) return;
                if (e.Button != MouseButtons.Left) return;
                // Double clicks on the FILE_IMAGE column are ignored, because the single-click
                // handler already opens the PDF there.
                if (sheet.Columns[e.Column].DataField == "FILE_IMAGE")
                {
                    return;
                }
                // Opening needs at least one visible selected record and a higher access level for
                // FormId._0009. Otherwise the E0101 message is shown; the same message covers both
                // cases. e.Cancel stops the sheet's own double-click handling.
                if (getSelectedIds() && UserInfo.GetInstance().checkAccessLevelOver(FormId._0009, SECURITY._1))
                {
                    e.Cancel = true;
                    openProperty();
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0101", LANGUAGE.GetText(LabelId._99) /*"図面出力"*/);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Opens one G0004_Dialog per selected record, keyed by record id and revision number.
        /// </summary>
        protected virtual void openProperty()
        {
            if (selectedIds != null)
            {
                foreach (var recordId in selectedIds)
                {
                    //選択されたデータの改訂Noを取る
                    var kaiteiNo = selectedRows.Where(s => recordId.Equals(s["RECORD_ID"])).First()["KAITEI_NO"].ToString();
                    var isShow = false;

                    // A dialog already open for the same record and revision is restored if
                    // minimized and brought to front instead of opening a second one.
                    foreach (DmsBaseForm child in this.ChildWindows)
                    {
                        if (child is G0004_Dialog && !child.IsDisposed)
                        {
                            G0004_Dialog dmsForm = (G0004_Dialog)child;
                            if (dmsForm.RecordId == recordId && dmsForm.KaiteiNo == kaiteiNo)
                            {
                                if (dmsForm.WindowState == FormWindowState.Minimized) dmsForm.WindowState = FormWindowState.Normal;
                                DmsCommand.ActivateForm(dmsForm);
                                isShow = true;
                                break;
                            }
                        }
                    }
                    if (!isShow)
                    {
                        G0004_Dialog frm = new G0004_Dialog(recordId, kaiteiNo);

                        // The dialog is shown only when its IsShow is true after construction;
                        // otherwise it is disposed at once.
                        if (frm.IsShow)
                        {
                            frm.ShowForm(this, true);
                        }
                        else
                        {
                            frm.Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// メイン画面を返す。
        /// 引数formがメイン画面の場合はそのまま返す。
        /// オーナーフォームが存在しない場合はnullを返す。
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected DmsBaseForm getMainForm(DmsBaseForm form)
        {
            // オーナーとオープナーを取得（オーナーがいない場合はオープナーを設定する）
            var owner = (DmsBaseForm)form.Owner ?? form.OwnerForm;

            // オーナーフォームが存在しない場合は、処理中断
            if (owner == null)
            {
                return null;
            }

            // メイン画面の場合は、そのまま返す。
            if (owner is G0002_Main)
            {
                return owner;
            }

            // 再帰処理（メイン画面が見つかるまでループ）
            return getMainForm(owner);
        }


        /// <summary>
        /// Spr_RecordList(図面記録)のコンテキストメニュー表示時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void context_opening(object sender, EventArgs e)
        {
            try
            {
                // 操作可メニューを絞る

                // コンテキストメニューの初期化
                context.Items[0].Enabled = true;
                // スプレッドで非添付のみならコンテキストメニューを表示させない
                if (!getSelectedIds() || UserInfo.GetInstance().checkAccessLevel(FormId._0009, SECURITY._0))
                {
                    // 表示しない
                    context.Items[0].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Spr_RecordListで選択したIDを取得
        /// </summary>
        /// <returns></returns>
        protected virtual bool getSelectedIds()
        {
            bool ret = false;
            var ids = new List<string>();
            var selections = Spr_RecordList.ActiveSheet.GetSelections();
            var data = this.recordListData;
            var rowIndex = -1;
            // selectedRows is reset on every call. selectedIds is replaced only when at least one
            // id is found, so after a false return it still holds the previous ids, and callers
            // must check the result.
            selectedRows = new List<DataRow>();

            foreach (var selection in selections)
            {
                // Both branches read the same rows; the single-row branch just skips the loop.
                if (selection.RowCount == 1)
                {
                    rowIndex = selection.Row;
                    var row = data.Rows[rowIndex];
                    // セキュリティレベルが非表示じゃない場合はIDを取る
                    if (row["SECURITY"].ToString() != EnumUtility.
                        GetDescription(SECURITY._0 /*非表示*/))
                    {
                        ids.Add(row[TBW_RECORD.RECORD_ID.ToString()].ToString());
                        // 行単位でもらう
                        selectedRows.Add(row);
                    }
                    continue;
                }
                else
                {
                    for (var j = 0; j < selection.RowCount; j++)
                    {
                        rowIndex = selection.Row + j;
                        var row = data.Rows[rowIndex];
                        // セキュリティレベルが非表示じゃない場合はIDを取る
                        if (row["SECURITY"].ToString() != EnumUtility.
                            GetDescription(SECURITY._0 /*非表示*/))
                        {
                            ids.Add(row[TBW_RECORD.RECORD_ID.ToString()].ToString());
                            // 行単位でもらう
                            selectedRows.Add(row);
                        }
                    }
                    continue;
                }
            }

            if (ids.Count > 0)
            {
                this.selectedIds = ids.ToArray();
                ret = true;
            }
            return ret;
        }


        /// <summary>
        /// Enables or disables all twenty level combos together; there is no per-level control.
        /// </summary>
        protected virtual void initShoninListControl(bool isRegisterMode)
        {
            Cmb_ShoninKbnLv10.Enabled = Cmb_ShoninUserLv10.Enabled = isRegisterMode;
            Cmb_ShoninUserLv9.Enabled = Cmb_ShoninKbnLv9.Enabled = isRegisterMode;
            Cmb_ShoninKbnLv8.Enabled = Cmb_ShoninUserLv8.Enabled = isRegisterMode;
            Cmb_ShoninUserLv7.Enabled = Cmb_ShoninKbnLv7.Enabled = isRegisterMode;
            Cmb_ShoninKbnLv6.Enabled = Cmb_ShoninUserLv6.Enabled = isRegisterMode;
            Cmb_ShoninUserLv5.Enabled = Cmb_ShoninKbnLv5.Enabled = isRegisterMode;
            Cmb_ShoninKbnLv4.Enabled = Cmb_ShoninUserLv4.Enabled = isRegisterMode;
            Cmb_ShoninUserLv3.Enabled = Cmb_ShoninKbnLv3.Enabled = isRegisterMode;
            Cmb_ShoninKbnLv2.Enabled = Cmb_ShoninUserLv2.Enabled = isRegisterMode;
            Cmb_ShoninUserLv1.Enabled = Cmb_ShoninKbnLv1.Enabled = isRegisterMode;
        }

        /// <summary>
        /// Sends kind, user, an empty comment and a status for all ten levels, including empty
        /// ones. The status is "1" for level 1 with a user, "0" for a later level with a user, and
        /// "" for a level without one. For example, users only at levels 1 and 3 give STATUS_LV1
        /// "1", STATUS_LV2 "" and STATUS_LV3 "0".
        /// </summary>
        protected virtual void setShoninListInfo(DmsWebRequest req)
        {
            for (var i = 0; i < 10; i++)
            {
                var level = i + 1;
                var cmbKbnLv = $"Cmb_ShoninKbnLv{level}";
                var cmbUserLv = $"Cmb_ShoninUserLv{level}";
                var kbnLv = $"SHONIN_KBN_LV{level}";
                var userLv = $"SHONIN_USER_ID_LV{level}";
                var commentLv = $"SHONIN_COMMENT_LV{level}";
                var statusLv = $"STATUS_LV{level}";

                var cmbKbn = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbKbnLv, true)[0];
                var cmbUser = (DmsComboBox)Panel_ShoninList.Controls.Find(cmbUserLv, true)[0];

                // A level counts as applied from its user combo alone; the kind combo does not
                // affect the status.
                var isApply = !string.IsNullOrWhiteSpace(cmbUser.SelectedValue.ToString());

                req.SetParams(kbnLv, cmbKbn.SelectedValue);
                req.SetParams(userLv, cmbUser.SelectedValue);
                req.SetParams(commentLv, "");
                req.SetParams(statusLv, isApply ? level == 1 ? "1" : "0" : "");
            }
        }

        /// <summary>
        /// The ten kind-change handlers below are empty and virtual, so selecting a kind has no
        /// effect here unless a derived form overrides them.
        /// </summary>
        protected virtual void Cmb_ShoninKbnLv1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv3_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv4_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv6_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv7_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv8_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv9_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Cmb_ShoninKbnLv10_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer's component container only on explicit disposal, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

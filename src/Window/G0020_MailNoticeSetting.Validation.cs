/*
 * Validates the mail notice setting form and copies its contents into a web request. inputCheck
 * clears old status and error colors, then checks the notice name, each subject row, each sentence
 * row and each filled CC address row. It stops at the first failure by coloring the offending
 * control and throwing a LogicException, then requires at least one recipient across three
 * selected-recipient lists. setResistParameter reads the same controls without checking them,
 * dropping blank spread rows and flattening ID/name pairs into single lists. Dispose releases the
 * designer's components before the base form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;
using Stec.Common.Exception;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0020_MailNoticeSetting Class
    /// </summary>
    public partial class G0020_MailNoticeSetting : DmsBaseForm
    {
        #region 入力チェック
        /// <summary>
        /// 入力チェック処理
        /// </summary>
        private void inputCheck()
        {
            #region Spread入力チェック
            // Clears the status text and error colors left by an earlier run first, so that only
            // the control failing this pass ends up highlighted.
            resetStatusTxt();
            resetErrorColor();
            // メール通知名
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId._357), Txt_MailNoticeName);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId._357), Txt_MailNoticeName, 256);

            // 件名
            for (int rowIndex = 0; rowIndex < Spr_Subject.ActiveSheet.RowCount; rowIndex++)
            {
                Cell cell = Spr_Subject.ActiveSheet.Cells[rowIndex, 0];
                // Each row is reset to the not-input color before it is checked, so a cell left
                // red earlier is cleared once it passes. Rows after the first failing row keep
                // their old color, because the throw ends the loop.
                cell.BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                // Every subject row must contain text, and whitespace-only text counts as empty. A
                // sheet with RowCount 0 passes without any row being checked.
                if (string.IsNullOrWhiteSpace(cell.Text))
                {
                    // 件名
                    // 入力パターン
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0001", DmsLanguage.GetText(LabelId._292));
                }
                // The limit is counted in bytes through StringUtility.GetByteCount, not in
                // characters. A 300-byte subject fails, and the message receives "255" and "300".
                if (StringUtility.GetByteCount(cell.Text) > 255)
                {
                    // 件名
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0004", DmsLanguage.GetText(LabelId._292), "255", StringUtility.GetByteCount(cell.Text).ToString());
                }
            }

            // 文章
            for (int rowIndex = 0; rowIndex < Spr_Sentence.ActiveSheet.RowCount; rowIndex++)
            {
                Cell cell = Spr_Sentence.ActiveSheet.Cells[rowIndex, 0];
                cell.BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                // Sentence rows follow the same rules as subject rows, with a byte limit of 1000
                // instead of 255.
                if (String.IsNullOrWhiteSpace(cell.Text))
                {
                    // 文章
                    // 入力パターン
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0001", DmsLanguage.GetText(LabelId._754));
                }
                if (StringUtility.GetByteCount(cell.Text) > 1000)
                {
                    // 文章
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0004", DmsLanguage.GetText(LabelId._754), "1000", StringUtility.GetByteCount(cell.Text).ToString());
                }
            }

            // CCアドレス
            for (int rowIndex = 0; rowIndex < Spr_CCAddress.ActiveSheet.RowCount; rowIndex++)
            {
                Cell cell = Spr_CCAddress.ActiveSheet.Cells[rowIndex, 0];
                cell.BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                // CC rows are optional: blank rows are skipped. A filled row is checked for length
                // first and then for address format.
                if (!String.IsNullOrWhiteSpace(cell.Text))
                {
                    if (StringUtility.GetByteCount(cell.Text) > 256)
                    {
                        // CCアドレス
                        cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        throw new LogicException("E0004", DmsLanguage.GetText(LabelId._154), "256", StringUtility.GetByteCount(cell.Text).ToString());
                    }
                    // The pattern is anchored with ^ and $ and matched ignoring case, so the whole
                    // cell must be a single address. Surrounding text or a second address makes
                    // the match fail.
                    if (!Regex.IsMatch(cell.Text, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase))
                    {
                        // CCアドレス
                        cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        throw new LogicException("E0067", DmsLanguage.GetText(LabelId._154), "256", StringUtility.GetByteCount(cell.Text).ToString());
                    }
                }
            }
            #endregion

            #region その他入力チェック

            //通知テンプレート
            if (Lst_SelectedGroupNoticeTo.Items.Count == 0 &&
                Lst_SelectedUserNoticeTo.Items.Count == 0 &&
                Lst_SelectedZokuseiKomokuTo.Items.Count == 0)
            {
                // All three lists are colored because an item in any one of them would satisfy the
                // rule.
                Lst_SelectedGroupNoticeTo.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                Lst_SelectedUserNoticeTo.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                Lst_SelectedZokuseiKomokuTo.BackColor = DmsConstColor.ERROR_BACK_COLOR;

                // This error is raised only when all three selected lists are empty at once.
                throw new LogicException("E0120");
            }

            #endregion
        }
        #endregion

        #region データ処理
        /// <summary>
        /// Invokeからのリクエストに入力された内容を設定する。
        /// </summary>
        /// <param name="req">リクエスト</param>
        /// <param name="isUpdate">上書きか</param>
        private void setResistParameter(DmsWebRequest req, bool isUpdate)
        {
            // 更新の場合
            if (isUpdate)
            {
                // The notice ID is sent only when overwriting; a null mailNoticeId is sent as an
                // empty string rather than omitted.
                req.SetParams(REQ_PARAMS_CAHNGE.MailNoticeID.ToString(), mailNoticeId ?? string.Empty);
            }

            req.SetParams(REQ_PARAMS_CAHNGE.MailNoticeName.ToString(), Txt_MailNoticeName.Text);
            // folderId and ownerUserId are also sent as empty strings when null, so these keys are
            // always present in the request.
            req.SetParams(REQ_PARAMS_CAHNGE.FolderID.ToString(), folderId ?? string.Empty);
            req.SetParams(REQ_PARAMS_CAHNGE.OwnerUserId.ToString(), ownerUserId ?? string.Empty);
            // Checkbox states are encoded as "1" for checked and "0" for unchecked.
            req.SetParams(REQ_PARAMS_CAHNGE.NoticeOffFlg.ToString(), Chk_NoticeOff.Checked ? "1" : "0");
            req.SetParams(REQ_PARAMS_CAHNGE.CollectUnsendFlg.ToString(), Chk_CollectUnsend.Checked ? "1" : "0");

            List<string> listSubject = new List<string>();
            SheetView sheetSubject = Spr_Subject.ActiveSheet;
            for (int rowIndex = 0; rowIndex < sheetSubject.RowCount; rowIndex++)
            {
                string columnSubject = sheetSubject.Cells[rowIndex, 0].Text;
                // Blank rows are dropped, so the list holds only filled rows in sheet order. It is
                // sent even when it is empty.
                if (!string.IsNullOrWhiteSpace(columnSubject))
                {
                    listSubject.Add(columnSubject);
                }
            }
            // 件名
            req.SetParams(REQ_PARAMS_CAHNGE.Subject.ToString(), listSubject);

            List<string> listSentence = new List<string>();
            SheetView sheetSentence = Spr_Sentence.ActiveSheet;
            for (int rowIndex = 0; rowIndex < sheetSentence.RowCount; rowIndex++)
            {
                string columnSentence = sheetSentence.Cells[rowIndex, 0].Text;
                if (!string.IsNullOrWhiteSpace(columnSentence))
                {
                    listSentence.Add(columnSentence);
                }
            }
            // 文章
            req.SetParams(REQ_PARAMS_CAHNGE.Sentence.ToString(), listSentence);

            // ロール
            var noticeUserGroupList = Lst_SelectedGroupNoticeTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            // Only column 0 of each selected group item is sent; the same applies to users below.
            req.SetParams(REQ_PARAMS_CAHNGE.NoticeUserGroupList.ToString(), noticeUserGroupList);
            // ユーザ
            var noticeUserList = Lst_SelectedUserNoticeTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            req.SetParams(REQ_PARAMS_CAHNGE.NoticeUserList.ToString(), noticeUserList);

            //属性項目
            var zokuseiKmkID = Lst_SelectedZokuseiKomokuTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            // IDs come from SubItems[0] and names from SubItems[1] of the same Items collection in
            // the same order, so index i in both lists refers to one item.
            var zokuseiKmkName = Lst_SelectedZokuseiKomokuTo.Items.Cast<ListViewItem>().Select(e => e.SubItems[1].Text).ToList();
            var noticeMailToKomokus = new List<string>();
            // The pairs are flattened alternately: items (K1, Name1) and (K2, Name2) give [K1,
            // Name1, K2, Name2]. The list length is always twice the item count.
            for (var i = 0; i < zokuseiKmkID.Count; i++)
            {
                noticeMailToKomokus.Add(zokuseiKmkID[i]);
                noticeMailToKomokus.Add(zokuseiKmkName[i]);
            }
            req.SetParams(REQ_PARAMS_INSETR.NoticeMailToKomokuList.ToString(), noticeMailToKomokus.ToList());

            //listCCAddress
            List<string> listCCAddress = new List<string>();
            SheetView sheetCCAddress = Spr_CCAddress.ActiveSheet;
            for (int rowIndex = 0; rowIndex < sheetCCAddress.RowCount; rowIndex++)
            {
                string columnCCAddress = sheetCCAddress.Cells[rowIndex, 0].Text;
                // Blank CC rows are dropped here as well, matching inputCheck, which skips them.
                if (!string.IsNullOrWhiteSpace(columnCCAddress))
                {
                    listCCAddress.Add(columnCCAddress);
                }
            }
            // CCアドレスリスト
            req.SetParams(REQ_PARAMS_CAHNGE.NoticeCCAddressList.ToString(), listCCAddress);

            // 表示項目
            var Ids = Lst_ZokuseiKomoku.Items.Cast<ListViewItem>().Select(e => e.SubItems[0].Text).ToList();
            // Display items are taken from every item in Lst_ZokuseiKomoku and flattened into ID,
            // name pairs the same way as the recipient items.
            var names = Lst_ZokuseiKomoku.Items.Cast<ListViewItem>().Select(e => e.SubItems[1].Text).ToList();
            var noticeDispKomokus = new List<string>();
            for (var i = 0; i < Ids.Count; i++)
            {
                noticeDispKomokus.Add(Ids[i]);
                noticeDispKomokus.Add(names[i]);
            }
            req.SetParams(REQ_PARAMS_INSETR.NoticeDispKomokuList.ToString(), noticeDispKomokus.ToList());
            // SettingSource carries whatever text DmsLanguage.GetText returns for label _731, not
            // a fixed code.
            req.SetParams(REQ_PARAMS_INSETR.SettingSource.ToString(), DmsLanguage.GetText(LabelId._731));
        }
        #endregion

        #region その他メソッド

        /// <summary>
        /// リソースの後処理を実行します
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true、破棄しない場合は false を指定</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose (disposing is true) and only when
            // it was created. base.Dispose runs in every case so that the form's own resources are
            // released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

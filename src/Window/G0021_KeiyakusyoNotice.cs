/*
 * Edits and registers contract-document notice settings: a load request fills DataTables with the
 * notice items, the per-choice settings (a subject and eight send-date rows, each with an enable
 * flag, add-days and a date kind), the CC addresses and the notices already registered, and the
 * form shows one choice at a time. Switching choices in Cmb_NoticeList first writes the controls
 * back into noticeSettingList, tmpAddValue and noticeSettingCCList for the choice held in
 * selectedNoticeListRow, then shows the new choice. Registering writes back the choice on screen
 * and validates every choice with inputCheck. It then derives delete, add and modify batches from
 * a parent table matched against registeredNoticeList and posts them in one request. A screen lock
 * is taken on load when the user may write or delete, and it is released when the form closes.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Velmeren.Common.Exception;
using Velmeren.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 契約書通知設定画面
    /// </summary>
    public partial class G0021_KeiyakusyoNotice : DmsBaseForm
    {
        #region プロパティ

        /// <summary>
        /// 保持中の画面ID
        /// </summary>
        private const string keyHaita = "G0021";

        /// <summary>
        /// 送信希望日の最大個数
        /// </summary>
        private const int MAX_SENTDATE_COUNT = 8;

        /// <summary>
        /// 送信日チェックのコントロール名
        /// </summary>
        private const string CTL_CHK_SENDDATE_NAME = "Chk_SendDate";

        /// <summary>
        /// 送信日テキストのコントロール名
        /// </summary>
        private const string CTL_TXT_SENDDATE_NAME = "Txt_SendDate";

        /// <summary>
        /// 送信日コンボのコントロール名
        /// </summary>
        private const string CTL_CMB_SENDDATE_NAME = "Cmb_SendDate";
        /// <summary>
        /// 送信先設定：送信先一覧のカラムインデックス
        /// </summary>
        private const int SendToAddress_INDEX = 4;

        /// <summary>
        /// 契約書送信希望日選択肢情報を持つデータテーブル
        /// </summary>
        private DataTable noticeSettingList;

        /// <summary>
        /// 契約書送信先情報を持つデータテーブル
        /// </summary>
        private DataTable noticeSettingCCList;

        /// <summary>
        /// 所定締結の通知情報を持つデータテーブル
        /// </summary>
        private DataTable registeredNoticeList;

        /// <summary>
        /// 選択中の選択肢の通知項目のデータローを保持する変数
        /// </summary>
        private DataRow selectedNoticeListRow;

        /// <summary>
        /// 契約書送信希望日選択肢情報のデフォルト値を持つデータテーブル
        /// </summary>
        private DataTable defaultNoticeSettingList;

        /// <summary>
        /// 契約書送信先情報のデフォルト値を持つデータテーブル
        /// </summary>
        private DataTable defaultNoticeSettingCCList;

        /// <summary>
        /// 画面に表示する契約書送信先情報を持つデータテーブル
        /// </summary>
        private DataTable dispCCList;

        /// <summary>
        /// 契約書送信希望日選択肢で加算日数を一時格納するデータテーブル
        /// </summary>
        private DataTable tmpAddValue;

        /// <summary>
        /// 送信先設定：送信先一覧のカラム定義（列ラベル名、列幅、可視）
        /// </summary>
        private string[,] sendToAddressListConfAry = new string[5, 3] {
            { NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString(), "0", "0" },
            { NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString(), "0", "0" },
            { NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString(), "0", "0" },
            { NOTICESETTINGCCLIST_COLUM.CC_SEQ_NO.ToString(), "0", "0" },
            { NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString(), "300", "1" }
        };

        /// <summary>
        /// エラーが発生した送信先一覧の行インデックスを保持した値
        /// -1の時は一覧エラーが発生していない
        /// </summary>
        private int errAddRowIndex = -1;

        #region Enum

        /// <summary>
        /// REQ_PARAMS_LODADEnum
        /// </summary>
        private enum REQ_PARAMS_LODAD
        {
            /// <summary>
            /// Member names are used through ToString as keys. SearchTermList, NoticeKomokuList,
            /// NoticeSettingList, NoticeSettingCCList and RegisteredNoticeList are read from the
            /// load response in setInitKeiyakuGetDat, so renaming a member changes the key that is
            /// looked up.
            /// </summary>
            MessegeId,
            MessegeArgs,
            SearchTermList,
            NoticeKomokuList,
            NoticeSettingList,
            NoticeSettingCCList,
            RegisteredNoticeList
        }

        /// <summary>
        /// NOTICE_KOMOKU_COLUMEnum
        /// </summary>
        private enum NOTICE_KOMOKU_COLUM
        {
            /// <summary>
            /// Column names of the notice-item rows bound to Cmb_NoticeList; initForm makes
            /// ZOKUSEI_SELECT_VALUE the displayed text and ZOKUSEI_SELECT_ID the value. The first
            /// three names equal those of the settings and CC tables, so inputCheck and
            /// WirteNoticeSettingListData can read those rows with either enum.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            ZOKUSEI_SELECT_ID,
            ZOKUSEI_SELECT_VALUE,
            SORT_KEY,
        }

        /// <summary>
        /// NOTICESETTING_COLUMEnum
        /// </summary>
        private enum NOTICESETTING_COLUM
        {
            /// <summary>
            /// YUKO_FLG, ADD_VALUE and DATE_CALC_KBN are prefixes. The real columns carry a suffix
            /// from 1 to MAX_SENTDATE_COUNT, such as ADD_VALUE3 for the third send-date row.
            /// DEL_FLG and MOD_FLG exist only in the copy built by CreateNoticeSettingList.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            ZOKUSEI_SELECT_ID,
            SUBJECT,
            YUKO_FLG,
            ADD_VALUE,
            DATE_CALC_KBN,
            DEL_FLG,
            MOD_FLG,
        }

        /// <summary>
        /// NOTICESETTINGCCLIST_COLUMEnum
        /// </summary>
        private enum NOTICESETTINGCCLIST_COLUM
        {
            /// <summary>
            /// The order follows the rows of sendToAddressListConfAry, and initSentToAddress binds
            /// sheet column i to the name in row i. Sheet column 4 (SendToAddress_INDEX) therefore
            /// shows CC_EMAIL, even though the CC DataTable stores CC_EMAIL before CC_SEQ_NO.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            ZOKUSEI_SELECT_ID,
            CC_SEQ_NO,
            CC_EMAIL
        }

        /// <summary>
        /// SEARCH_TERM_LIST_COLUMEnum
        /// </summary>
        private enum SEARCH_TERM_LIST_COLUM
        {
            /// <summary>
            /// KomokuName is the text and KomokuId the value of each of the eight date-kind combos;
            /// the selected KomokuId is what gets stored in DATE_CALC_KBN1 to DATE_CALC_KBN8.
            /// </summary>
            KomokuId,
            KomokuName,
        }

        /// <summary>
        /// REGISTEREDNOTICELIST_COLUMEnum
        /// </summary>
        private enum REGISTEREDNOTICELIST_COLUM
        {
            /// <summary>
            /// Columns of notices already registered. CreateParentTable matches KUBUN_VALUE against
            /// a choice's display value, and PFOLDER_ID groups the notice rows that belong to one
            /// choice. CreateNoticeModifyList identifies a single notice by DATE_TYPE plus
            /// DATE_VALUE.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            FOLDER_ID,
            PFOLDER_ID,
            MAIL_NOTICE_ID,
            KUBUN_VALUE,
            DATE_TYPE,
            DATE_VALUE,
            SUBJECT,
        }

        /// <summary>
        /// REQ_PARAMS_REGISTEREnum
        /// </summary>
        private enum REQ_PARAMS_REGISTER
        {
            /// <summary>
            /// Parameter keys of the register request; Btn_Regist_Click sends the six members from
            /// NoticeKomokuList onward.
            /// </summary>
            MessegeId,
            MessegeArgs,
            NoticeKomokuList,
            NoticeSettingList,
            NoticeSettingCCList,
            NoticeDeleteAllList,
            NoticeAddAllList,
            NoticeModifyList,
        }

        /// <summary>
        /// NOTICEADDALLLIST_COLUMEnum
        /// </summary>
        private enum NOTICEADDALLLIST_COLUM
        {
            /// <summary>
            /// One row per choice to be newly registered; NOTICELIST holds a nested DataTable of
            /// notice rows built in CreateNoticeAddAllList.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            ZOKUSEI_SELECT_ID,
            ZOKUSEI_SELECT_VALUE,
            PFOLDER_ID,
            PSORT_KEY,
            SUBJECT,
            NOTICELIST,
        }

        /// <summary>
        /// NOTICEMODIFYLIST_COLUMEnum
        /// </summary>
        private enum NOTICEMODIFYLIST_COLUM
        {
            /// <summary>
            /// Like the add list, plus DELLIST: a nested DataTable of registered notices under the
            /// same parent that no rebuilt notice row matches any more.
            /// </summary>
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            ZOKUSEI_SELECT_ID,
            ZOKUSEI_SELECT_VALUE,
            PFOLDER_ID,
            PSORT_KEY,
            SUBJECT,
            NOTICELIST,
            DELLIST,
        }

        /// <summary>
        /// 送信先一覧のカラム定義のインデックス
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// Second index of sendToAddressListConfAry: the column name, the width as a decimal
            /// string, and "1" for visible.
            /// </summary>
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_VISIBLE,
        }

        #endregion

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0021_KeiyakusyoNotice()
        {
            // InitializeComponent creates the controls and wires the event handlers. The
            // DataTables are not created until the Load event runs initForm, so handlers that read
            // them rely on Load having run first.
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region 入力チェック

        /// <summary>
        /// 送信希望日に選択肢で必須チェック
        /// </summary>
        /// <param name="noticeSetRow"></param>
        /// <exception cref="LogicException"></exception>
        private void inputCheck(DataRow noticeSetRow, DataRow[] noticeCCSetRows, string strSelectedId, string noticeNameVal)
        {

            // エラー色解除
            ResetErrorColor();

            // メッセージ用文字
            string strNoticeItem = "{0} - {1}"; // {通知項目} - {送信先設定or送信希望日or件名}
            // Three-part message prefix: the choice name, the send-date row label, then the field
            // label. The add-days label is used first and is swapped for the date-kind label on a
            // date-kind error.
            string errMessageSendDate = "{0} - {1} - {2}"; // 制約書送信希望日1加算日数or制約お送信希望日1 日付区分
            string idx;

            //件名
            string subjectVal = noticeSetRow[NOTICESETTING_COLUM.SUBJECT.ToString()].ToString();
            // The subject is checked before any send-date row. Each failure branch first sets
            // Cmb_NoticeList.SelectedValue to the failing choice. If that changes the selection,
            // the SelectedIndexChanged handler shows that choice and clears the error colours, so
            // Focus and SetErrorColor are applied afterwards to stay visible.
            if (this.ValidateRequired(subjectVal))
            {
                // 必須エラー
                Cmb_NoticeList.SelectedValue = strSelectedId;
                this.Txt_Subject.Focus();
                this.Txt_Subject.SetErrorColor();
                throw new LogicException("E0001", string.Format(strNoticeItem, noticeNameVal, DmsLanguage.GetText(LabelId.LabelId_292))); // 件名の必須入力エラー
            }
            // ValidateLength compares the count from StringUtility.GetByteCount with 255, and the
            // message reports that same count. The limit therefore follows that utility's counting
            // rather than string.Length.
            if (this.ValidateLength(subjectVal, 255))
            {
                // 件名文字数チェック
                Cmb_NoticeList.SelectedValue = strSelectedId;
                this.Txt_Subject.Focus();
                this.Txt_Subject.SetErrorColor();
                throw new LogicException("E0004", DmsLanguage.GetText(LabelId.LabelId_292), "255", StringUtility.GetByteCount(subjectVal).ToString()); // 件名の桁数オーバーエラー
            }


            // 操作している通知項目のグループIDと項目IDを取得
            string strGroupId = noticeSetRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
            // The group and item ids are read from the settings row through NOTICE_KOMOKU_COLUM
            // names, which match the settings columns. They are combined with strSelectedId to
            // find the cached add-days row.
            string strKomokuId = noticeSetRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

            // テキストボックスに入力した加算日数
            DataRow[] tmpRows = GetRowsFromTMPAddValue(strGroupId, strKomokuId, strSelectedId);

            // 契約書送信希望日の選択肢名を取得
            List<KeyValuePair<string, string>> datelist = new List<KeyValuePair<string, string>>();

            //送信希望日の選択肢の最大個数回処理
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                // 制約書送信希望日
                String selectItemName = DmsLanguage.GetText(LabelId.LabelId_775);
                // Picks the label text for row i. When i is 0 the label stays LabelId_775, and 1
                // to 7 map to LabelId_776 to LabelId_782, the same ids that the row labels
                // Lbl_SendDate1 to Lbl_SendDate8 display.
                switch (i)
                {
                    case 1:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_776);
                        break;
                    case 2:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_777);
                        break;
                    case 3:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_778);
                        break;
                    case 4:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_779);
                        break;
                    case 5:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_780);
                        break;
                    case 6:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_781);
                        break;
                    case 7:
                        selectItemName = DmsLanguage.GetText(LabelId.LabelId_782);
                        break;
                    default:
                        break;
                }

                // 有効可否取得
                string yukoFlg = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                // Only the exact string "1" counts as enabled; "0", empty text and DBNull (which
                // ToString turns into empty text) all mean unchecked.
                bool checkflg = noticeSetRow[yukoFlg].ToString().Equals("1");

                // 加算日数取得
                yukoFlg = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));

                // The cached text in tmpAddValue wins over the settings row because the cache
                // holds what was typed. The settings row only receives text that Int64.TryParse
                // accepts. Example: typing "abc" leaves ADD_VALUEn unchanged but stores "abc" in
                // the cache, so the check below reports E0006 instead of validating the old
                // number.
                string addVal = string.Empty;
                if (tmpRows != null && tmpRows.Length != 0)
                    addVal = tmpRows[0][yukoFlg].ToString(); //テキストボックスに入力してた値がある場合、DataTableは更新されていないので一時的に入力した値を使う
                else
                    addVal = noticeSetRow[yukoFlg].ToString();


                // 日付区分取得
                yukoFlg = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                // The date kind comes only from the settings row, which WirteNoticeSettingListData
                // filled from the combo's SelectedValue.
                string calKbnVal = noticeSetRow[yukoFlg].ToString();

                //メッセージ用文字
                idx = string.Format(errMessageSendDate, noticeNameVal, selectItemName, DmsLanguage.GetText(LabelId.LabelId_245)); // 制約書送信希望日1加算日数

                // Add-days is mandatory only for a checked row; an unchecked row may be left
                // blank.
                if (checkflg)
                {
                    // 加算日数空チェック
                    if (this.ValidateRequired(addVal))
                    {
                        // 必須エラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        throw new LogicException("E0001", idx);
                    }
                }

                // A non-empty add-days is range-checked even when its row is unchecked, so an
                // unchecked row holding "0" still fails with E0007. The bounds are inclusive: "1"
                // and "99" pass, "100" fails.
                if (!string.IsNullOrEmpty(addVal))
                {
                    //日数チェック
                    int result = this.ValidateIntegerRange(idx, addVal, 1, 99, false);
                    // This branch is reached for whitespace-only text such as " ". That text
                    // passes the IsNullOrEmpty test above, but ValidateIntegerRange treats it as
                    // empty because isEmptyOK is false.
                    if (result == (int)VALID_ERR_CODE.ERR_REQUIRED)
                    {
                        // 必須エラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        throw new LogicException("E0001", idx);
                    }
                    else if (result == (int)VALID_ERR_CODE.ERR_INVALID)
                    {
                        // 数値エラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        throw new LogicException("E0006", idx, addVal);
                    }
                    else if (result == (int)VALID_ERR_CODE.ERR_OVER)
                    {
                        // 桁数オーバーエラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        throw new LogicException("E0007", idx, "1", "99", addVal);
                    }
                }

                // The date-kind requirement and the duplicate test apply to checked rows only;
                // unchecked rows are neither tested nor recorded in datelist.
                if (checkflg)
                {
                    // 日付区分空チェック
                    if (this.ValidateRequired(calKbnVal))
                    {
                        // 必須エラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        // The message prefix is rebuilt with LabelId_378 so the error names the
                        // date-kind field instead of add-days.
                        idx = string.Format(errMessageSendDate, noticeNameVal, selectItemName, DmsLanguage.GetText(LabelId.LabelId_378));
                        throw new LogicException("E0002", idx);
                    }
                    //コンボボックスで同じ日付項目を指定不可
                    bool dateErrFlg = true;
                    // A checked row clashes with an earlier checked row when both its add-days and
                    // its date kind are equal as strings. Example: rows 1 and 4 both holding "3"
                    // with the same kind fail at row 4's combo with E0027. "03" and "3" differ as
                    // strings, so they are not flagged.
                    foreach (var pair in datelist)
                    {
                        // 加算日数同じで日付区分も同じ
                        if (pair.Key == addVal && pair.Value == calKbnVal)
                        {
                            dateErrFlg = false;
                            break;
                        }
                    }
                    if (!dateErrFlg)
                    {
                        // 日付区分日付項目同じエラー
                        Cmb_NoticeList.SelectedValue = strSelectedId;
                        Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)].Focus();
                        ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SetErrorColor();
                        idx = string.Format(strNoticeItem, noticeNameVal, DmsLanguage.GetText(LabelId.LabelId_774));
                        throw new LogicException("E0027", idx);
                    }
                    // The pair is recorded after the comparison, so a row is never compared with
                    // itself.
                    KeyValuePair<string, string> pair2 = new KeyValuePair<string, string>(addVal, calKbnVal);
                    datelist.Add(pair2);
                }
            }

            // 送信先設定チェック

            // メールアドレス組み立て用の件数
            int assembleCnt = 0;
            // 送信先通知メールの正規表現
            // https://stackoverflow.com/questions/12026764/how-do-i-modify-this-regex-to-accept-all-valid-emails-i-e-itunes-verification
            string pattern = @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";

            //メッセージ用文字
            idx = string.Format(strNoticeItem, noticeNameVal, DmsLanguage.GetText(LabelId.LabelId_154)); // {追加通知メールアドレス}

            // Despite its name, this flag marks whether the current address was already seen in
            // this choice; false means a duplicate.
            bool domainCmpFlg = true;
            List<string> emailUsedList = new List<string>();

            // assembleCnt advances for every row, blank ones included, so it equals the row's
            // position and serves as the spread row to colour. This relies on the selection switch
            // having shown this choice's addresses in the same stored order.
            foreach (DataRow row in noticeCCSetRows)
            {
                string ccEmail = row[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()].ToString();
                // メールアドレスが空の時はスキップ
                if (string.IsNullOrEmpty(ccEmail))
                {
                    // Blank addresses are allowed and skipped, but they are still counted to keep
                    // assembleCnt aligned with the sheet rows.
                    assembleCnt++;
                    continue;
                }
                // 送信先一覧のメールアドレスの桁数チェック
                if (this.ValidateLength(ccEmail, 256))
                {
                    // The 256 limit is counted by StringUtility.GetByteCount, and the offending
                    // cell in the address column is coloured before the throw.
                    Cmb_NoticeList.SelectedValue = strSelectedId;
                    // 桁数エラー
                    Spr_SendToAddress.ActiveSheet.Cells[assembleCnt, SendToAddress_INDEX].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0004", idx, "256", StringUtility.GetByteCount(ccEmail).ToString());

                }

                // Case-insensitive match against the pattern above. A mismatch throws E0067
                // without arguments, so the message does not name the choice.
                if (!System.Text.RegularExpressions.Regex.IsMatch(ccEmail, pattern, RegexOptions.IgnoreCase))
                {
                    Cmb_NoticeList.SelectedValue = strSelectedId;
                    // メールアドレスのフォーマットエラー
                    Spr_SendToAddress.ActiveSheet.Cells[assembleCnt, SendToAddress_INDEX].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0067");
                }


                //送信先通知メールアドレスに重複不可
                domainCmpFlg = true;
                foreach (string tmp in emailUsedList)
                {
                    if (tmp.Equals(ccEmail))
                    {
                        domainCmpFlg = false;
                        break;
                    }
                }
                if (!domainCmpFlg)
                {
                    Cmb_NoticeList.SelectedValue = strSelectedId;
                    Spr_SendToAddress.ActiveSheet.Cells[assembleCnt, SendToAddress_INDEX].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0027", idx);
                }
                // An address is recorded only after passing all checks. The first failure ends the
                // method with a LogicException, so later addresses are not examined.
                emailUsedList.Add(ccEmail);
                assembleCnt++;
            }
        }

        /// <summary>
        ///  必須チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>true:必須エラー、false:正常</returns>
        private bool ValidateRequired(string value)
        {
            // True means an error; null, empty and whitespace-only text all count as missing.
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///  文字数チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="length">文字数</param>
        /// <returns>true:桁数オーバーエラー、false:正常</returns>
        private bool ValidateLength(string value, int length)
        {
            // True means too long. A count equal to the limit passes, so with 255 a count of 255
            // is accepted and 256 is rejected.
            if (StringUtility.GetByteCount(value) > length)
            {
                // 件名桁数チェック
                return true;
            }

            return false;
        }

        /// <summary>
        /// 数値・範囲チェック
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="value">対象値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="isEmptyOK">空を許容するかのflag、trueの場合空で処理を抜ける</param>
        /// <returns>0:正常(入力値OK)、1:必須、6:数値エラー、7:範囲外エラー</returns>
        private int ValidateIntegerRange(string itemName, string value, int min, int max, bool isEmptyOK)
        {
            // Returns a VALID_ERR_CODE value cast to int instead of throwing, which leaves the
            // message to the caller. Empty or whitespace text gives ERR_REQUIRED, or OK when
            // isEmptyOK is true.
            if (string.IsNullOrWhiteSpace(value))
            {
                if (!isEmptyOK)
                {
                    // 必須エラー
                    return (int)VALID_ERR_CODE.ERR_REQUIRED;
                }
                else
                {
                    return (int)VALID_ERR_CODE.OK;
                }
            }

            // 数値以外は入力エラー
            if (!NumberUtility.IsIntParse(value))
            {
                // Text that NumberUtility.IsIntParse rejects gives ERR_INVALID; only accepted text
                // reaches int.Parse below.
                return (int)VALID_ERR_CODE.ERR_INVALID;
            }

            // The bounds are inclusive: with 1 and 99, "0" and "100" give ERR_OVER while "1" and
            // "99" give OK.
            int intValue = int.Parse(value);

            // 最小・最大を超えている場合は範囲外エラー
            if (intValue < min || intValue > max)
            {
                // 桁数オーバーエラー
                return (int)VALID_ERR_CODE.ERR_OVER;
            }

            return (int)VALID_ERR_CODE.OK;
        }

        /// <summary>
        /// 制約書送信希望日のエラー色を解除します。
        /// </summary>
        private void ResetErrorColor()
        {
            // 送信先一覧のエラー色解除
            int sendToListRowCount = Spr_SendToAddress.ActiveSheet.RowCount;
            // Resets column 0 of every sheet row, then every send-date checkbox, text box and
            // combo found by name. It then resets column SendToAddress_INDEX of every row, where
            // inputCheck puts its colour, and finally the subject.
            for (int i = 0; i < sendToListRowCount; i++)
            {
                //送信先一覧を解除
                Spr_SendToAddress.ActiveSheet.Cells[i, 0].ResetBackColor();
            }
            //送信日一覧を解除
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).ResetErrorColor();
                ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).ResetErrorColor();
                ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).ResetErrorColor();
            }
            //送信先通知メールアドレスを解除
            for (int i = 0; i < Spr_SendToAddress.ActiveSheet.RowCount; i++)
            {
                //送信先一覧を解除
                Spr_SendToAddress.ActiveSheet.Cells[i, SendToAddress_INDEX].ResetBackColor();
            }

            // Called at the start of inputCheck and on every choice switch before the new choice
            // is shown.
            Txt_Subject.ResetErrorColor();
        }
        #endregion

        #region 通知項目ロード処理
        /// <summary>
        ///　契約書送信のロード処理
        /// </summary>
        private void initControl()
        {
            //GroupBox
            Grp_SendToAddress.Text = DmsLanguage.GetText(LabelId.LabelId_772);
            // The group captions are replaced with language text here, covering the placeholder
            // captions set in InitializeComponent.
            Grp_SendTermSetting.Text = DmsLanguage.GetText(LabelId.LabelId_773);

            // Initデータ取得
            initForm();
            // initForm, called just above, must run before this request. It creates
            // noticeSettingList, tmpAddValue, noticeSettingCCList and the other tables that
            // setInitKeiyakuGetDat and the lookup helpers use. The request asks the API for Type
            // "Init".
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.PROCKEY_KEIYAKU_BTN_KAKUNIN;
                req.WebAPI = WebAPIDefine.API_SPR_KEIYAKUSYO_NOTICE;
                req.SetParams("Type", "Init");
                req.ProcName = DmsLanguage.GetText(LabelId.LabelId_783);

                // Reading task.Result blocks the UI thread until the post completes.
                var task = req.DoPostAsync(true, "");
                // True means the post itself succeeded; false skips all loading and closes the
                // form below.
                if (task.Result == true)
                {
                    // A successful post that still carries a message id closes the form without
                    // loading any data.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        // メッセージ表示
                        this.Close();
                        return;
                    }
                    else
                    {
                        // 初期処理
                        setInitKeiyakuGetDat(req);

                        // 排他処理
                        if (isAccessWritable() || isAccessDeletable())
                            setHaita();

                        // 契約書送信選択肢データ取得
                        setNoticeSettingListData();
                        // setEnabledControl reads the checkbox states, so it must follow
                        // setNoticeSettingListData, which sets them for the first choice. The lock
                        // is taken before both, and only for users who may write or delete.
                        setEnabledControl();
                    }
                }
                else
                {
                    // 結果がtrue以外なら処理中断
                    this.Close();
                    // A failed post closes the form; the closing handler then calls HaitaRelese
                    // even though HaitaLock has not run.
                    return;
                }
            }
        }

        /// <summary>
        ///　契約書送信の初期処理
        /// </summary>
        private void setInitKeiyakuGetDat(DmsWebRequest req)
        {
            // 契約書送信希望日選択肢情報Comboの選択肢取得
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                // Each date-kind combo is filled from the SearchTermList entry of the response,
                // showing KomokuName with KomokuId as the value; all eight share the same item
                // list.
                DmsComboBox cmb = (DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)];
                cmb.setJsonDataList(REQ_PARAMS_LODAD.SearchTermList.ToString(), req.ResJson, SEARCH_TERM_LIST_COLUM.KomokuName.ToString(), SEARCH_TERM_LIST_COLUM.KomokuId.ToString());
            }

            // 通知項目リスト取得
            DataTable noticeKomokuList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD.NoticeKomokuList.ToString());
            if (noticeKomokuList != null)
            {
                // Binding makes Cmb_NoticeList show noticeKomokuList, and later code reads this
                // DataTable back through DataSource. The first item is selected when there is at
                // least one.
                this.Cmb_NoticeList.DataSource = noticeKomokuList;
                this.Cmb_NoticeList.DropDownStyle = ComboBoxStyle.DropDownList;
                if (noticeKomokuList.Rows.Count >= 1)
                {
                    Cmb_NoticeList.SelectedIndex = 0;
                }
            }

            // 契約書送信希望日取得
            DataTable NoticeSetList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD.NoticeSettingList.ToString());
            // The server table replaces the empty schema from initForm only when it arrives with
            // columns. The snapshot is taken here, before rows are synthesized below.
            // CreateNoticeSettingList therefore treats synthesized rows as new (MOD_FLG "0") and
            // server rows as existing.
            if (NoticeSetList != null && NoticeSetList.Columns.Count > 0)
            {
                this.noticeSettingList = NoticeSetList;
                this.defaultNoticeSettingList = noticeSettingList.Copy();
            }

            //3データからテキストの中身を初期化
            for (int i = 0; i < noticeKomokuList.Rows.Count; i++)
            {
                string groupId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                string selectedId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();

                // Looks for this item's settings row by select, group and item id, each compared
                // as a quoted string literal.
                DataRow[] noticeSetRows = noticeSettingList.Select(NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'" +
                    " AND " + NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'" +
                    " AND " + NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'");
                // An item without a settings row gets one built from the controls as they stand,
                // which at this point still hold their initial state. The enable flags of that row
                // are all "0".
                if (noticeSetRows == null || noticeSetRows.Length == 0)
                {
                    DataRow newRow = noticeSettingList.NewRow();
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                    newRow[NOTICESETTING_COLUM.SUBJECT.ToString()] = Txt_Subject.Text;

                    for (int j = 0; j < MAX_SENTDATE_COUNT; j++)
                    {
                        string yukouColumnName = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (j + 1));
                        newRow[yukouColumnName] = "0"; //初期状態をpost

                        yukouColumnName = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (j + 1));
                        string addValueText = ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (j + 1)]).Text;//表示している値を使用
                        // Empty text stores DBNull; text that Int64.TryParse rejects leaves the
                        // column unset.
                        if (addValueText == string.Empty)
                        {
                            newRow[yukouColumnName] = DBNull.Value;
                        }
                        else
                        {
                            Int64 tmpVal = 0;
                            if (Int64.TryParse(addValueText, out tmpVal))
                            {
                                newRow[yukouColumnName] = tmpVal;
                            }
                        }
                        // 条件に一致する行を取得する
                        DataRow[] currentRow = GetRowsFromTMPAddValue(groupId, komokuId, selectedId);
                        if (currentRow != null && currentRow.Length != 0)
                        {
                            if (addValueText == string.Empty)
                            {
                                currentRow[0][yukouColumnName] = DBNull.Value;
                            }
                            else
                            {
                                currentRow[0][yukouColumnName] = addValueText;
                            }

                        }
                        else
                        {
                            DataRow tmpRow = tmpAddValue.NewRow();
                            tmpRow[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                            tmpRow[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                            tmpRow[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                            if (addValueText == string.Empty)
                            {
                                tmpRow[yukouColumnName] = DBNull.Value;
                            }
                            else
                            {
                                tmpRow[yukouColumnName] = addValueText;
                            }
                            // テーブルに行を追加する
                            tmpAddValue.Rows.Add(tmpRow);
                        }

                        yukouColumnName = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (j + 1));
                        // Requires each date-kind combo to have a selected item, since ToString is
                        // called on SelectedValue directly.
                        string comboSelectedValue = ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (j + 1)]).SelectedValue.ToString();
                        newRow[yukouColumnName] = comboSelectedValue;//表示している値を使用
                    }
                    // The row is added after all eight send-date rows are filled; the default
                    // snapshot was taken earlier, so this row counts as new when registering.
                    noticeSettingList.Rows.Add(newRow);
                }
            }
            // Copies ADD_VALUE1 to ADD_VALUE8 of every settings row, server rows and synthesized
            // ones alike, into tmpAddValue as text. Callers of GetRowsFromTMPAddValue use element
            // [0] of the match.
            foreach (DataRow row in noticeSettingList.Rows)
            {
                string groupId = row[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = row[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                string selectedId = row[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();
                DataRow newRow = tmpAddValue.NewRow();

                newRow[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                newRow[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                newRow[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;

                for (int j = 0; j < MAX_SENTDATE_COUNT; j++)
                {
                    String addValueText = NOTICESETTING_COLUM.ADD_VALUE.ToString() + (j + 1);
                    // ToString turns DBNull into an empty string, so a missing add-days is cached
                    // as empty text.
                    newRow[addValueText] = row[addValueText].ToString();
                }
                tmpAddValue.Rows.Add(newRow);
            }

            // 契約書送信先情報取得
            DataTable NoticeCCSetList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD.NoticeSettingCCList.ToString());
            // With server data present, three tables are kept. noticeSettingCCList is edited and
            // posted, defaultNoticeSettingCCList is a snapshot, and dispCCList is what the spread
            // shows for the current choice. Without server data, the single blank row from
            // initForm stays.
            if (NoticeCCSetList != null && NoticeCCSetList.Columns.Count > 0)
            {
                this.noticeSettingCCList = NoticeCCSetList;
                this.defaultNoticeSettingCCList = noticeSettingCCList.Copy();

                this.dispCCList = noticeSettingCCList.Copy();
            }

            // 所定締結の通知情報
            DataTable NoticeRList = req.DeserializeObject<DataTable>(REQ_PARAMS_LODAD.RegisteredNoticeList.ToString());
            // Without server data the empty schema from initForm remains, so CreateParentTable
            // gives every item an empty PFOLDER_ID and CreateNoticeAddAllList handles them all.
            if (NoticeRList != null && NoticeRList.Columns.Count > 0)
            {
                this.registeredNoticeList = NoticeRList;
            }
        }

        /// <summary>
        /// 契約書送信のロード処理
        /// </summary>
        private void setNoticeSettingListData()
        {
            // Reads the row at SelectedIndex straight from the bound DataTable, so a selection is
            // required; an index of -1 would throw. The row is kept in selectedNoticeListRow,
            // which tells WirteNoticeSettingListData which choice the controls hold. The controls
            // must therefore be written back before this method replaces both.
            selectedNoticeListRow = ((DataTable)Cmb_NoticeList.DataSource).Rows[Cmb_NoticeList.SelectedIndex];
            string groupId = selectedNoticeListRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
            string komokuId = selectedNoticeListRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
            string selectId = selectedNoticeListRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();
            // 送信希望日選択肢情報検索
            DataRow[] noticeSettingRow = GetRowsFromNoticeSettingList(groupId, komokuId, selectId);
            // 送信先情報検索
            DataRow[] noticeCCSettingRow = GetRowsFromNoticeSettingCCList(groupId, komokuId, selectId);
            // 送信希望日テキストボックスに入力された情報
            DataRow[] tmpRows = GetRowsFromTMPAddValue(groupId, komokuId, selectId);

            // When a settings row exists, the subject, checkboxes, add-days and date kinds are
            // shown from it; otherwise fixed defaults are shown instead.
            if (noticeSettingRow != null && noticeSettingRow.Length != 0)
            {
                Txt_Subject.Text = noticeSettingRow[0][NOTICESETTING_COLUM.SUBJECT.ToString()].ToString();

                //送信希望日を表示候補分回す
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    //送信希望日の有効フラグを取得
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    // Setting Checked raises the CheckedChanged handlers when the value changes.
                    // The assignments below then set Enabled from the flag alone, and
                    // setEnabledControl applies the permission rules afterwards.
                    bool checkflg = noticeSettingRow[0][yukoFlgClmn].ToString().Equals("1");
                    // 送信希望日のチェック有無
                    ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).Checked = checkflg;

                    // 送信希望日の加算日数を取得して表示
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    // Cached text wins over the settings row, so text typed earlier reappears when
                    // the user returns to this choice, even if it was unparsable.
                    if(tmpRows != null && tmpRows.Length != 0)
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Text = tmpRows[0][yukoFlgClmn].ToString();
                    else
                        ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Text = noticeSettingRow[0][yukoFlgClmn].ToString();

                    // 送信希望日の日付区分を取得して表示
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SelectedValue = (noticeSettingRow[0][yukoFlgClmn].ToString());
                    ((TextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Enabled = checkflg;
                    ((ComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).Enabled = checkflg;
                    ((ComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).DropDownStyle = ComboBoxStyle.DropDownList;
                }

                //送信先情報を初期化
                this.dispCCList.Clear();

                // The choice's CC rows are copied in stored order into dispCCList, which the
                // spread shows. When there are none, a single blank row is added so there is a
                // line to type into.
                if (noticeCCSettingRow != null && noticeCCSettingRow.Length != 0)
                {
                    foreach (DataRow rows in noticeCCSettingRow)
                    {
                        DataRow newRow = dispCCList.NewRow();
                        //送信先情報データの数だけ回す
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = rows[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()];
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = rows[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()];
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = rows[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()];
                        newRow[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = rows[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()];
                        newRow[NOTICESETTINGCCLIST_COLUM.CC_SEQ_NO.ToString()] = rows[NOTICESETTINGCCLIST_COLUM.CC_SEQ_NO.ToString()];
                        dispCCList.Rows.Add(newRow);
                    }
                }
                else
                {
                    DataRow newRow = dispCCList.NewRow();
                    newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = string.Empty;
                    newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = string.Empty;
                    newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = string.Empty;
                    newRow[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = string.Empty;
                    dispCCList.Rows.Add(newRow);
                }

                //送信先情報の表示
                initSentToAddress();
                // initSentToAddress unbinds and rebuilds the columns first; setSentToAddressData
                // then binds dispCCList again and may append an input row.
                setSentToAddressData();
            }
            else
            {
                // Defaults for a choice with no settings row: an empty subject, and every
                // send-date row unchecked with add-days "1" and the second date-kind item (index
                // 1). This requires at least two items in each combo.
                Txt_Subject.Text = string.Empty;
                //送信希望日をからに設定
                //送信希望日を表示候補分回す
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    //送信希望日の有効フラグを取得
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).Checked = false;

                    // 送信希望日の加算日数は1
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Text = "1";

                    // 送信希望日の日付区分を取得して表示
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SelectedIndex = 1;
                    ((TextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Enabled = false;
                    ((ComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).Enabled = false;
                    ((ComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).DropDownStyle = ComboBoxStyle.DropDownList;
                }

                //送信先一覧を空行
                this.dispCCList.Clear();
                // The address list is reduced to one blank row.
                DataRow newRow = dispCCList.NewRow();
                newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = string.Empty;
                newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = string.Empty;
                newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = string.Empty;
                newRow[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = string.Empty;
                dispCCList.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 契約書送信のコントロールイベント
        /// </summary>
        private void setEnabledControl()
        {
            //送信希望日:保存されると常時活性になるコントロール
            Cmb_NoticeList.Enabled = true;
            // Everything is enabled first and then restricted, so the result does not depend on
            // the previous choice's state. Cmb_NoticeList and Btn_SetSentence are not disabled
            // anywhere in this method, which leaves browsing and the dialog available in read-only
            // mode.
            Btn_SetSentence.Enabled = true;
            //送信先設定
            this.Spr_SendToAddress.Enabled = true;
            //件名
            this.Txt_Subject.Enabled = true;
            //登録ボタン
            this.Btn_Regist.Enabled = true;

            //送信希望日:保存されると常時活性になるコントロール
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                // The checkboxes are enabled here and disabled again below when editing is not
                // allowed.
                Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)].Enabled = true;
            }

            //参照権限
            //排他モードが常時活性にできるので、書き込み可能ではなく、編集可能の時表示
            if (isAccessReadOnly() || !isHaitaEditable())
            {
                //送信先設定
                this.Spr_SendToAddress.Enabled = false;
                //送信希望日
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    // Read-only access, or a lock that is not editable, disables every send-date
                    // control, the address spread, the subject and the register button.
                    Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)].Enabled = false;
                    Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)].Enabled = false;
                    Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)].Enabled = false;
                }
                //件名
                this.Txt_Subject.Enabled = false;
                //登録ボタン
                this.Btn_Regist.Enabled = false;
            }
            else
            {
                //送信希望日
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    // When editing is allowed, each row's text box and combo follow its checkbox.
                    bool enableFlag = ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).Checked;
                    ((TextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Enabled = enableFlag;
                    ((ComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).Enabled = enableFlag;
                }
            }
        }

        /// <summary>
        /// Runs initControl when the form loads. Any exception is shown with ShowException, and
        /// this handler does not close the form.
        /// </summary>
        private void G0021_KeiyakusyoNotice_Load(object sender, EventArgs e)
        {
            try
            {
                initControl();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        #endregion 通知項目ロード処理

        #region コントロールイベント

        /// <summary>
        /// 送信先設定や項目情報リストを変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_NoticeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old choice is written back first, while selectedNoticeListRow and the controls
            // still describe it; only then does setNoticeSettingListData replace both with the new
            // choice. Writing happens only for users who may write or delete and who hold an
            // editable lock, so read-only users cannot change the tables.
            try
            {
                //編集権限があり、保存時のみ
                if ((isAccessWritable() || isAccessDeletable()) && isHaitaEditable())
                {
                    WirteNoticeSettingListData();
                }

                // エラー色解除
                ResetErrorColor();

                // 選択肢に応じて表示情報作成
                setNoticeSettingListData();
                // 有効コントロール
                setEnabledControl();

                // When errAddRowIndex holds a row above 0, the spread gets focus and that row's
                // cell in the active column is coloured. The index then returns to -1, so the mark
                // is applied once.
                if (errAddRowIndex > 0)
                {
                    // 送信先一覧のエラーが発生していたら表示し戻す
                    Spr_SendToAddress.Focus();
                    Cell cell = Spr_SendToAddress.ActiveSheet.Cells[errAddRowIndex, Spr_SendToAddress.ActiveSheet.ActiveColumnIndex];
                    cell.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    errAddRowIndex = -1;
                }
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日1のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate1_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler passes its checked state and its 1-based row number;
            // exceptions are shown instead of escaping the event.
            try
            {
                // Row number 1 makes SetSendTermSettingEnabled build the names Txt_SendDate1 and
                // Cmb_SendDate1.
                SetSendTermSettingEnabled(Chk_SendDate1.Checked, 1);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日2のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate2.Checked, 2);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日3のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate3.Checked, 3);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日4のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate4.Checked, 4);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日5のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate5_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate5.Checked, 5);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日6のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate6_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate6.Checked, 6);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日7のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate7_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetSendTermSettingEnabled(Chk_SendDate7.Checked, 7);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信希望日8のチェックボックスの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_SendDate8_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Row 8 is the highest number SetSendTermSettingEnabled receives, matching
                // MAX_SENTDATE_COUNT.
                SetSendTermSettingEnabled(Chk_SendDate8.Checked, 8);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 送信先一覧の枠外で入力エラーの判定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_SendToAddress_Change(object sender, ChangeEventArgs e)
        {
            // Runs after a cell edit and keeps one trailing input line. It inspects the last
            // dispCCList row, not the edited cell.
            SheetView sheet = Spr_SendToAddress.ActiveSheet;
            // Count - 1 requires at least one row in dispCCList.
            DataRow row = dispCCList.Rows[dispCCList.Rows.Count - 1];
            string email = row[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()].ToString();
            //編集権限があり、保存時のみ
            if ((isAccessWritable() || isAccessDeletable()) && isHaitaEditable())
            {
                // 担当者の行数が10件以下の場合のみ入力だし、emailに入力があったら行追加
                if (dispCCList.Rows.Count < 10 && !string.IsNullOrWhiteSpace(email))
                {
                    // In the editable case, when the last address is filled and fewer than 10 rows
                    // exist, one sheet row is appended after it. Example: 9 filled rows give a
                    // 10th blank line; with 10 rows nothing is added.
                    sheet.AddRows(dispCCList.Rows.Count, 1);
                }
            }
            else
            {
                //編集権限がない場合newRowを消して表示のみ
                if (string.IsNullOrWhiteSpace(email))
                {
                    // In the non-editable case, a blank last row is removed from dispCCList so
                    // only stored addresses are shown.
                    dispCCList.Rows.RemoveAt(dispCCList.Rows.Count - 1);
                }
            }
        }

        /// <summary>
        /// システム別通知メール件名設定ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SetSentence_Click(object sender, EventArgs e)
        {
            try
            {

                // Opens G0021_Dialog modally with the current lock-editable state. ShowDialog
                // returns only when the dialog closes, and nothing from the dialog is read back
                // here.
                G0021_Dialog modal = new G0021_Dialog();
                modal.SetHaitaEditable(isHaitaEditable());
                modal.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// 登録ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            // The choice on screen is written back first so that its latest edits are validated
            // and posted. The loop then checks every notice item, not just the one displayed.
            try
            {
                //選択中の通知項目のグループID、項目IDを代入
                WirteNoticeSettingListData();
                //選択中の通知項目リストを取得
                DataTable noticeKomokuList = (DataTable)Cmb_NoticeList.DataSource;

                //通知項目リストの数だけ回す
                for (int i = 0; i < noticeKomokuList.Rows.Count; i++)
                {
                    //選択中の選択肢によって処理を行う
                    string noticeNameVal = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_VALUE.ToString()].ToString(); //通知項目名
                    // The group, item and select ids drive the lookups below, and the item name
                    // appears in error messages.
                    string groupId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                    string komokuId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                    string selectedId = noticeKomokuList.Rows[i][NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();

                    //送信希望日情報取得
                    DataRow[] noticeSetRows = noticeSettingList.Select(NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'");
                    //送信先情報取得
                    DataRow[] noticeCCSetRows = noticeSettingCCList.Select(NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'");

                    // Rows are picked by select id alone. When none exists for an item, the choice
                    // that was displayed is selected again and E0010 stops the registration.
                    if (noticeSetRows.Length == 0)
                    {
                        // 送信希望日選択肢情報が見つからなかった場合は操作者に対してエラーメッセージを表示
                        Cmb_NoticeList.SelectedValue = selectedNoticeListRow[NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString()];
                        throw new LogicException("E0010");
                    }

                    DataRow noticeSetRow = noticeSetRows[0];
                    // The first failing choice throws, so nothing is posted until every choice
                    // passes; the exception reaches ShowException below.
                    inputCheck(noticeSetRow, noticeCCSetRows, selectedId, noticeNameVal);

                    // テキストボックスに入力した加算日数
                    DataRow[] currentRow = GetRowsFromTMPAddValue(groupId, komokuId, selectedId);

                    // Copies the cached add-days back into the settings row. inputCheck has just
                    // accepted these same cached strings, so each non-empty one is an integer from
                    // 1 to 99.
                    if (currentRow != null && currentRow.Length != 0)
                    {
                        for (int j = 0; j < MAX_SENTDATE_COUNT; j++)
                        {
                            string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (j + 1));
                            // 画面にある加算日数
                            string textVal = ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (j + 1)]).Text;
                            // 内部に保持している加算日数
                            string currentValue = ConvertUtility.ToString(currentRow[0][yukoFlgClmn], "");

                            // An empty cached value becomes DBNull in the settings row.
                            if(currentValue == string.Empty)
                            {
                                noticeSetRow[yukoFlgClmn] = DBNull.Value;
                            }
                            else
                            {
                                noticeSetRow[yukoFlgClmn] = currentRow[0][yukoFlgClmn];
                            }
                        }
                    }
                }

                // 契約書送信管理テーブル
                DataTable parentTable = CreateParentTable(noticeKomokuList);

                // 契約書送信選択肢情報テーブル
                DataTable noticeSettingTable = CreateNoticeSettingList(noticeKomokuList);

                // 削除一括
                DataTable noticeDeleteAllList = CreateNoticeDeleteAllList(parentTable);


                // 追加一括
                DataTable noticeAddAllList = CreateNoticeAddAllList(parentTable);

                // 更新一括
                DataTable noticeModifyList = CreateNoticeModifyList(parentTable);

                // Posting happens only after all choices pass. parentTable is built first because
                // the delete, add and modify lists all split on its PFOLDER_ID column. An empty
                // value means add, a non-empty value means modify, and registered parents absent
                // from it mean delete.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.ProcId = ProcDefine.PROCKEY_KEIYAKU_BTN_REGIST;
                    req.WebAPI = WebAPIDefine.API_SPR_KEIYAKUSYO_NOTICE;
                    req.ProcName = DmsLanguage.GetText(LabelId.LabelId_784);

                    // The notice items, the flagged settings copy, the raw CC table and the three
                    // batch tables are sent together in one request.
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeKomokuList.ToString(), noticeKomokuList);
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeSettingList.ToString(), noticeSettingTable);
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeSettingCCList.ToString(), noticeSettingCCList);
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeDeleteAllList.ToString(), noticeDeleteAllList);
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeAddAllList.ToString(), noticeAddAllList);
                    req.SetParams(REQ_PARAMS_REGISTER.NoticeModifyList.ToString(), noticeModifyList);

                    // Blocks until the post completes, like the load request.
                    var task = req.DoPostAsync(true, "");
                    if (task.Result == true)
                    {
                        // Only message id I0001 closes the form. Any other id leaves it open with
                        // the edits still held in the tables.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // メッセージ表示
                            if (req.ResMessageId == "I0001")
                            {
                                //登録しました
                                this.Close();
                            }
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }

        /// <summary>
        /// キャンセルボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {

                // Closing runs G0021_KeiyakusyoNotice_FormClosing, which releases the lock.
                this.Close();
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }
        #endregion

        #region フォームイベント

        private void G0021_KeiyakusyoNotice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Releases the lock for key G0021 on every close, whether or not HaitaLock ran in
                // initControl.
                HaitaRelese(HAITA.G0021001, new String[] { keyHaita }, false);
            }
            catch (Exception exception)
            {
                ShowException(exception);
            }
        }
        #endregion

        #region データテーブルの初期化
        /// <summary>
        /// データテーブルを初期化します
        /// </summary>
        private void initForm()
        {
            //ラベル名
            // 契約書送信希望日選択肢
            noticeSettingList = new DataTable();
            // All columns are added without a type, so the DataTable stores them as strings, and
            // an Int64 assigned later is kept in text form. With three columns per send-date row,
            // the schema has 4 + 3 × 8 = 28 columns.
            noticeSettingList.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString());
            noticeSettingList.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            noticeSettingList.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString());
            noticeSettingList.Columns.Add(NOTICESETTING_COLUM.SUBJECT.ToString());
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                noticeSettingList.Columns.Add(yukoFlgClmn);
                yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                noticeSettingList.Columns.Add(yukoFlgClmn);
                yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                noticeSettingList.Columns.Add(yukoFlgClmn);
            }
            // Snapshot of the empty schema; setInitKeiyakuGetDat replaces it when the server sends
            // settings.
            this.defaultNoticeSettingList = noticeSettingList.Copy();

            // 契約書送信希望日選択肢一時保存
            tmpAddValue = new DataTable();
            // Cache of typed add-days text per choice: three key columns plus ADD_VALUE1 to
            // ADD_VALUE8, 11 columns in all.
            tmpAddValue.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString());
            tmpAddValue.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            tmpAddValue.Columns.Add(NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString());
            for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
            {
                string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                tmpAddValue.Columns.Add(yukoFlgClmn);
            }

            // 所定締結の通知情報
            registeredNoticeList = new DataTable();
            // Empty schema for registered notices, which is kept when the server sends none.
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.KUBUN_VALUE.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.DATE_TYPE.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.DATE_VALUE.ToString());
            registeredNoticeList.Columns.Add(REGISTEREDNOTICELIST_COLUM.SUBJECT.ToString());


            //ラベル名
            // 契約書送信通知選択肢
            this.Cmb_NoticeList.DropDownStyle = ComboBoxStyle.DropDownList;
            // The display and value members are set before setInitKeiyakuGetDat assigns the
            // DataSource. SelectedValue then returns ZOKUSEI_SELECT_ID, which inputCheck and
            // Btn_Regist_Click assign to switch choices.
            this.Cmb_NoticeList.DisplayMember = NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_VALUE.ToString();
            this.Cmb_NoticeList.ValueMember = NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString();
            //ラベル名
            // 契約書送信先情報
            noticeSettingCCList = new DataTable();
            // The CC table starts with one blank row so the spread has an input line before any
            // data loads. Both copies below are taken from this one-row table.
            noticeSettingCCList.Columns.Add(NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString());
            noticeSettingCCList.Columns.Add(NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            noticeSettingCCList.Columns.Add(NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString());
            noticeSettingCCList.Columns.Add(NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString());
            noticeSettingCCList.Columns.Add(NOTICESETTINGCCLIST_COLUM.CC_SEQ_NO.ToString());
            DataRow newRow = noticeSettingCCList.NewRow();
            newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = string.Empty;
            newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = string.Empty;
            newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = string.Empty;
            newRow[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = string.Empty;
            noticeSettingCCList.Rows.Add(newRow);

            this.defaultNoticeSettingCCList = noticeSettingCCList.Copy();
            this.dispCCList = noticeSettingCCList.Copy();

            //送信先一覧のスプレッド初期化
            initSentToAddress();
            // Builds the spread columns and binds the blank row, so the spread is ready before the
            // load request runs.
            setSentToAddressData();

            // Display and value members for the eight date-kind combos; their items arrive later
            // through setJsonDataList.
            this.Cmb_SendDate1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate1.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate1.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate2.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate2.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate3.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate3.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate4.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate4.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate5.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate5.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate6.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate6.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate7.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate7.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();

            this.Cmb_SendDate8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_SendDate8.DisplayMember = SEARCH_TERM_LIST_COLUM.KomokuName.ToString();
            this.Cmb_SendDate8.ValueMember = SEARCH_TERM_LIST_COLUM.KomokuId.ToString();
        }
        #endregion

        #region 画面開閉情報

        /// <summary>
        /// 排他処理
        /// </summary>
        private void setHaita()
        {
            // 画面・帳票保持
            HaitaLock(HAITA.G0021001, new String[] { keyHaita }, true);
        }
        #endregion

        #region 送信希望日

        /// <summary>
        /// 送信希望日チェックボックスのイベント
        /// </summary>
        /// <param name="checkFlg"></param>
        /// <param name="index"></param>
        private void SetSendTermSettingEnabled(bool checkFlg, int index)
        {
            // A checked row is enabled only when the user may edit under the lock; an unchecked
            // row is disabled in every case. Text and selection stay as they are, so unchecking
            // and checking again restores the earlier values.
            if (checkFlg)
            {
                // Enabled
                if (isAccessReadOnly() || !isHaitaEditable())
                {
                    // The index is appended to the base name, so index 3 addresses Txt_SendDate3
                    // and Cmb_SendDate3 in Lay_SendTermSetting.Controls.
                    Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + index].Enabled = false;
                    Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + index].Enabled = false;
                    return;
                }
                else
                {
                    Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + index].Enabled = true;
                    Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + index].Enabled = true;
                }

            }
            else
            {
                ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + index]).Enabled = false;
                ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + index]).Enabled = false;
            }
        }
        #endregion

        #region 送信先設定
        /// <summary>
        /// 送信先設定の初期化処理
        /// </summary>
        private void initSentToAddress()
        {
            // Resets the sheet completely: the data source is removed, cells are cleared, rows are
            // removed and automatic column generation is turned off. Columns therefore come only
            // from the explicit bindings below.
            SheetView sheet = Spr_SendToAddress.ActiveSheet;
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.AutoGenerateColumns = false;
            if (sheet.Rows.Count > 0)
            {
                sheet.RemoveRows(0, sheet.Rows.Count);
            }
            // The loop indexes sendToAddressListConfAry by column number, so dispCCList must have
            // no more columns than the 5 configuration rows.
            sheet.ColumnCount = dispCCList.Columns.Count;
            for (int i = 0; i < dispCCList.Columns.Count; i++)
            {
                sheet.BindDataColumn(i, sendToAddressListConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID]);
                // Only CC_EMAIL, flagged "1", gets a width (300). The four id columns are hidden
                // but stay bound.
                if (sendToAddressListConfAry[i, (int)listConfIdx.LIST_VISIBLE] == "1")
                {
                    sheet.SetColumnWidth(i, int.Parse(sendToAddressListConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                }
                else
                {
                    sheet.Columns[i].Visible = false;
                }
            }
            sheet.ColumnHeaderVisible = false;
            sheet.RowHeaderVisible = false;
            // With DataAllowAddNew false, new input lines appear only through the AddRows calls in
            // this class.
            sheet.DataAllowAddNew = false;
        }

        /// <summary>
        /// 送信先設定のデータセット
        /// </summary>
        private void setSentToAddressData()
        {
            SheetView sheet = Spr_SendToAddress.ActiveSheet;

            // Binding happens only when dispCCList has rows. Column 0 is stretched to the spread
            // width minus 5 and given a single-line text cell type.
            if (dispCCList != null && dispCCList.Rows.Count > 0)
            {
                sheet.DataSource = dispCCList;
                sheet.Columns[0].Width = Spr_SendToAddress.Width - 5;
                TextCellType cellType = new TextCellType();
                cellType.Multiline = false;
                sheet.Columns[0].CellType = cellType;
                // 送信先一覧の入力チェック用
                // 一番後ろの送信先一覧データがnullかを判断するために使用する
                DataRow row = dispCCList.Rows[dispCCList.Rows.Count - 1];
                // The last row decides whether a blank input line is added or a blank row is
                // removed, using the same rule as Spr_SendToAddress_Change.
                string email = row[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()].ToString();
                //編集権限があり、保存時のみ
                if ((isAccessWritable() || isAccessDeletable()) && isHaitaEditable())
                {

                    // 担当者の行数が10件以下の場合のみ入力だし、emailに入力があったら行追加
                    if (dispCCList.Rows.Count < 10 && !string.IsNullOrWhiteSpace(email))
                    {
                        // At most 10 rows: with 9 rows and a filled last address, a 10th line is
                        // appended.
                        sheet.AddRows(dispCCList.Rows.Count, 1);
                    }
                }
                else
                {
                    //編集権限がない場合newRowを消して表示のみ
                    if (string.IsNullOrWhiteSpace(email))
                    {
                        // Users who cannot edit see only stored addresses, so the blank last row
                        // is dropped.
                        dispCCList.Rows.RemoveAt(dispCCList.Rows.Count - 1);
                    }
                }
            }
        }

        #endregion

        #region 契約書送信選択肢情報WIRTE
        /// <summary>
        /// 通知項目のグループID、通知項目IDを元にDateTableに契約書送信希望日
        /// 有効フラグ、加算日数、日付区分入力値を書き込みます。
        /// </summary>
        private void WirteNoticeSettingListData()
        {
            // Nothing is written before the first choice has been displayed, since
            // selectedNoticeListRow stays null until setNoticeSettingListData runs.
            if (selectedNoticeListRow != null)
            {
                string groupId = selectedNoticeListRow[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = selectedNoticeListRow[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                string selectedId = selectedNoticeListRow[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();
                DataRow[] noticeSettingRow = GetRowsFromNoticeSettingList(groupId, komokuId, selectedId);
                // An existing row is overwritten from the controls; otherwise a new row is built
                // the same way and added. Both paths end with writeNoticeSettingCCList.
                if (noticeSettingRow != null && noticeSettingRow.Length != 0)
                {
                    noticeSettingRow[0][NOTICESETTING_COLUM.SUBJECT.ToString()] = Txt_Subject.Text;
                    // 送信希望日の数だけ回す
                    for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                    {
                        // 有効フラグ
                        string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                        bool checkflg = ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).Checked;
                        // Flags are stored as "1" or "0", the only form the readers of YUKO_FLG
                        // treat as meaningful.
                        noticeSettingRow[0][yukoFlgClmn] = checkflg ? "1" : "0";
                        // 追加日数
                        yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                        string addValueText = ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Text;//表示している値を使用
                        // Empty text becomes DBNull and parsable text becomes its Int64 value;
                        // unparsable text leaves the previous value. The cache below takes the raw
                        // text in every case, so validation sees what was typed.
                        if (addValueText == string.Empty)
                        {
                            noticeSettingRow[0][yukoFlgClmn] = DBNull.Value;
                        }
                        else
                        {
                            Int64 tmpVal = 0;
                            if (Int64.TryParse(addValueText, out tmpVal))
                            {
                                noticeSettingRow[0][yukoFlgClmn] = tmpVal;
                            }
                        }
                        // 条件に一致する行を取得する
                        DataRow[] currentRow = GetRowsFromTMPAddValue(groupId, komokuId, selectedId);
                        if (currentRow != null && currentRow.Length != 0)
                        {
                            if (addValueText == string.Empty)
                            {
                                currentRow[0][yukoFlgClmn] = DBNull.Value;
                            }
                            else
                            {
                                currentRow[0][yukoFlgClmn] = addValueText;
                            }
                        }
                        // 日付区分
                        yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                        // Requires each date-kind combo to have a selected item, since ToString is
                        // called on SelectedValue.
                        string comboSelectedValue = ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SelectedValue.ToString();
                        noticeSettingRow[0][yukoFlgClmn] = comboSelectedValue;//表示している値を使用
                    }

                    // 送信先情報更新
                    writeNoticeSettingCCList(groupId, komokuId, selectedId);
                }
                else
                {
                    DataRow newRow = noticeSettingList.NewRow();
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                    newRow[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                    newRow[NOTICESETTING_COLUM.SUBJECT.ToString()] = Txt_Subject.Text;

                    for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                    {

                        string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                        bool checkflg = ((DmsCheckbox)Lay_SendTermSetting.Controls[CTL_CHK_SENDDATE_NAME + (i + 1)]).Checked;
                        newRow[yukoFlgClmn] = checkflg ? "1" : "0";

                        yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                        string addValueText = ((DmsTextBox)Lay_SendTermSetting.Controls[CTL_TXT_SENDDATE_NAME + (i + 1)]).Text;//表示している値を使用
                        if (addValueText == string.Empty)
                        {
                            newRow[yukoFlgClmn] = DBNull.Value;
                        }
                        else
                        {
                            Int64 tmpVal = 0;
                            if (Int64.TryParse(addValueText, out tmpVal))
                            {
                                newRow[yukoFlgClmn] = tmpVal;
                            }
                        }
                        // 条件に一致する行を取得する
                        DataRow[] currentRow = GetRowsFromTMPAddValue(groupId, komokuId, selectedId);
                        if (currentRow != null && currentRow.Length != 0)
                        {
                            if (addValueText == string.Empty)
                            {
                                currentRow[0][yukoFlgClmn] = DBNull.Value;
                            }
                            else
                            {
                                currentRow[0][yukoFlgClmn] = addValueText;
                            }
                        }
                        else
                        {
                            DataRow tmpRow = tmpAddValue.NewRow();
                            if (addValueText == string.Empty)
                            {
                                tmpRow[yukoFlgClmn] = DBNull.Value;
                            }
                            else
                            {
                                tmpRow[yukoFlgClmn] = addValueText;
                            }
                            // テーブルに行を追加する
                            tmpAddValue.Rows.Add();
                        }

                        yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                        string comboSelectedValue = ((DmsComboBox)Lay_SendTermSetting.Controls[CTL_CMB_SENDDATE_NAME + (i + 1)]).SelectedValue.ToString();
                        newRow[yukoFlgClmn] = comboSelectedValue;//表示している値を使用
                    }
                    // The new row joins noticeSettingList after all eight send-date rows are
                    // filled.
                    noticeSettingList.Rows.Add(newRow);
                    // 送信先情報更新
                    writeNoticeSettingCCList(groupId, komokuId, selectedId);
                }
            }
        }

        /// <summary>
        /// 通知項目のグループID、通知項目IDを元にDateTableに契約書送信先
        /// メールアドレス入力値を書き込みます。
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="komokuId">項目ID</param>
        /// <param name="selectedId">選択肢ID</param>
        private void writeNoticeSettingCCList(string groupId, string komokuId, string selectedId)
        {
            // Sheet row i is written to the i-th CC row of this choice, in stored order. Sheet
            // rows beyond the stored count add new rows only when non-blank. Example: 2 stored
            // addresses and 3 sheet lines with a filled third line update two rows and add one.
            SheetView sheet = Spr_SendToAddress.ActiveSheet;
            // テキストボックスのメールアドレスを取得する
            DataRow[] ccRow = GetRowsFromNoticeSettingCCList(groupId, komokuId, selectedId);
            int cnt = sheet.Rows.Count;

            for (int i = 0; i < cnt; i++)
            {
                string email = sheet.Cells[i, SendToAddress_INDEX].Text;

                // A stored row whose cell is now blank is kept with an empty address. inputCheck
                // skips empty addresses, so clearing a cell removes the address from validation
                // but not the row from the table.
                if (ccRow != null && ccRow.Length > i)
                {
                    ccRow[i][NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                    ccRow[i][NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                    ccRow[i][NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                    ccRow[i][NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = email;
                }
                else
                {
                    // メールアドレスの入力があった場合のみ行を追加
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        // New rows leave CC_SEQ_NO unset.
                        DataRow newRow = noticeSettingCCList.NewRow();
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                        newRow[NOTICESETTINGCCLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                        newRow[NOTICESETTINGCCLIST_COLUM.CC_EMAIL.ToString()] = email;
                        noticeSettingCCList.Rows.Add(newRow);
                    }
                }
            }
        }
        #endregion

        #region IndexごとのDataRow検索処理
        /// <summary>
        /// グループIDと項目IDと選択肢IDに一致する契約書送信希望日選択肢情報のデータローを検索します。
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="komokuId">項目ID</param>
        /// <param name="selectedId">選択肢ID</param>
        /// <returns>検索結果</returns>
        private DataRow[] GetRowsFromNoticeSettingList(string groupId, string komokuId, string selectedId)
        {
            // Returns null when the table has no columns, and otherwise an array that may be
            // empty; callers test both. The ids are placed inside single quotes and compared as
            // strings.
            DataRow[] result = null;

            if (noticeSettingList.Columns.Count > 0)
            {
                result = noticeSettingList.Select(NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'");
            }

            return result;
        }

        /// <summary>
        /// グループIDと項目IDと選択肢IDに一致する契約書送信先情報のデータローを検索します。
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="komokuId">項目ID</param>
        /// <param name="selectedId">選択肢ID</param>
        /// <returns>検索結果</returns>
        private DataRow[] GetRowsFromNoticeSettingCCList(string groupId, string komokuId, string selectedId)
        {
            DataRow[] result = null;

            if (noticeSettingCCList.Columns.Count > 0)
            {
                // NOTICESETTING_COLUM names are used because the CC table has columns with the
                // same three names.
                result = noticeSettingCCList.Select(NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'");
            }

            return result;
        }

        /// <summary>
        /// グループIDと項目IDと選択肢IDに一致する加算日数一時保存のデータローを検索します。
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="komokuId">項目ID</param>
        /// <param name="selectedId">選択肢ID</param>
        /// <returns>検索結果</returns>
        private DataRow[] GetRowsFromTMPAddValue(string groupId, string komokuId, string selectedId)
        {
            DataRow[] result = null;

            if (tmpAddValue.Columns.Count > 0)
            {
                // Same filter applied to the add-days cache; callers use the first match.
                result = tmpAddValue.Select(NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'"
                    + " AND " + NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'");
            }

            return result;
        }
        #endregion

        #region 一括登録用データの作成
        /// <summary>
        /// 契約書送信管理テーブルを作成します。
        /// </summary>
        /// <returns></returns>
        private DataTable CreateParentTable(DataTable noticeKomokuList)
        {
            // Builds one row per notice item, joined with the registered notices to learn whether
            // the item already has a parent folder.
            DataTable result = new DataTable();
            result.Columns.Add(REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString());
            result.Columns.Add(REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            result.Columns.Add(REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString());
            result.Columns.Add(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString());
            result.Columns.Add(REGISTEREDNOTICELIST_COLUM.SUBJECT.ToString());
            result.Columns.Add("ZOKUSEI_SELECT_ID");
            result.Columns.Add("ZOKUSEI_SELECT_VALUE");
            result.Columns.Add("PSORT_KEY");

            //3データからテキストの中身を取得する
            foreach (DataRow row in noticeKomokuList.Rows)
            {
                string groupId = row[NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = row[NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                // selectId holds the display value, not the select id, because registered notices
                // are matched on KUBUN_VALUE. Single quotes in it are doubled so the filter
                // expression stays valid.
                string selectId = row[NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_VALUE.ToString()].ToString();
                string sortKey = row[NOTICE_KOMOKU_COLUM.SORT_KEY.ToString()].ToString();

                DataRow[] registeredNoticeRows = registeredNoticeList.Select(REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'" +
                    " AND " + REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'" +
                    " AND " + REGISTEREDNOTICELIST_COLUM.KUBUN_VALUE.ToString() + " = '" + selectId.Replace("'", "''") + "'");
                DataRow newRow = result.NewRow();
                newRow[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                newRow[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                newRow["ZOKUSEI_SELECT_ID"] = row[NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();
                newRow["ZOKUSEI_SELECT_VALUE"] = selectId;
                // The first matching registered notice supplies PFOLDER_ID, FOLDER_ID and the
                // subject. With no match they are empty strings, which sends the item to
                // CreateNoticeAddAllList instead of CreateNoticeModifyList.
                newRow[REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString()] = registeredNoticeRows.Length != 0 ? registeredNoticeRows[0][REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString()] : "";
                newRow[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()] = registeredNoticeRows.Length != 0 ? registeredNoticeRows[0][REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()] : "";
                newRow[REGISTEREDNOTICELIST_COLUM.SUBJECT.ToString()] = registeredNoticeRows.Length != 0 ? registeredNoticeRows[0][REGISTEREDNOTICELIST_COLUM.SUBJECT.ToString()].ToString() : "";
                newRow["PSORT_KEY"] = sortKey;
                result.Rows.Add(newRow);
            }

            return result;
        }

        /// <summary>
        /// 契約書送信選択肢情報テーブルを作成します。
        /// </summary>
        /// <returns></returns>
        private DataTable CreateNoticeSettingList(DataTable noticeKomokuList)
        {
            // Flags each settings row. An item no longer listed gets DEL_FLG "1" and MOD_FLG "1".
            // A listed item absent from the default snapshot gets "0" and "0" (new). A listed item
            // present in the snapshot gets "0" and "1" (update).
            DataTable result = noticeSettingList.Copy();
            result.Columns.Add(NOTICESETTING_COLUM.DEL_FLG.ToString());
            result.Columns.Add(NOTICESETTING_COLUM.MOD_FLG.ToString());

            foreach (DataRow row in result.Rows)
            {
                string selectedId = row[NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString()].ToString();
                string groupId = row[NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = row[NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

                DataRow[] noticeKomokuRows = noticeKomokuList.Select(NOTICE_KOMOKU_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'" +
                    " AND " + NOTICE_KOMOKU_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'" +
                    " AND " + NOTICE_KOMOKU_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'");
                if (noticeKomokuRows.Length == 0)
                {
                    row[NOTICESETTING_COLUM.DEL_FLG.ToString()] = "1";
                    row[NOTICESETTING_COLUM.MOD_FLG.ToString()] = "1";
                }
                else
                {
                    // 比較用のテーブルから値を探す
                    DataRow[] defaultRows = defaultNoticeSettingList.Select(NOTICESETTING_COLUM.ZOKUSEI_SELECT_ID.ToString() + " = '" + selectedId + "'" +
                        " AND " + NOTICESETTING_COLUM.ZOKUSEI_GROUP_ID.ToString() + " = '" + groupId + "'" +
                        " AND " + NOTICESETTING_COLUM.ZOKUSEI_KOMOKU_ID.ToString() + " = '" + komokuId + "'");

                    if (defaultRows.Length == 0)
                    {
                        // 比較用のデーブルに存在しない場合は新規追加
                        row[NOTICESETTING_COLUM.DEL_FLG.ToString()] = "0";
                        row[NOTICESETTING_COLUM.MOD_FLG.ToString()] = "0";
                    }
                    else
                    {
                        row[NOTICESETTING_COLUM.DEL_FLG.ToString()] = "0";
                        row[NOTICESETTING_COLUM.MOD_FLG.ToString()] = "1";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 契約書送信管理一括削除テーブルを作成します。
        /// </summary>
        /// <param name="parentTable"></param>
        /// <returns></returns>
        private DataTable CreateNoticeDeleteAllList(DataTable parentTable)
        {
            // Collects registered notices whose PFOLDER_ID no parent row carries, one output row
            // per notice, so a parent with three notices yields three rows.
            DataTable result = new DataTable();
            result.Columns.Add("FOLDER_ID");
            result.Columns.Add("PFOLDER_ID");
            result.Columns.Add("MAIL_NOTICE_ID");

            foreach (DataRow row in registeredNoticeList.Rows)
            {
                string folderId = row[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()].ToString();
                string parentFolderId = row[REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString()].ToString();

                DataRow[] rows = parentTable.Select(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString() + " = '" + parentFolderId + "'");

                if (rows.Length == 0)
                {
                    DataRow newRow = result.NewRow();
                    newRow["FOLDER_ID"] = folderId;
                    newRow["PFOLDER_ID"] = parentFolderId;
                    string mailNoticeId = row[REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString()].ToString();
                    newRow["MAIL_NOTICE_ID"] = mailNoticeId;
                    result.Rows.Add(newRow);
                }
            }

            return result;
        }


        /// <summary>
        /// Builds add entries for parent rows with an empty PFOLDER_ID and skips items that have no
        /// settings row.
        /// </summary>
        private DataTable CreateNoticeAddAllList(DataTable parentTable)
        {
            DataTable result = new DataTable();
            result.Columns.Add(NOTICEADDALLLIST_COLUM.ZOKUSEI_GROUP_ID.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.ZOKUSEI_SELECT_ID.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.ZOKUSEI_SELECT_VALUE.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.PFOLDER_ID.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.PSORT_KEY.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.SUBJECT.ToString());
            result.Columns.Add(NOTICEADDALLLIST_COLUM.NOTICELIST.ToString(), typeof(DataTable));

            // Empty PFOLDER_ID is what CreateParentTable writes when no registered notice matched
            // the item.
            DataRow[] rows = parentTable.Select(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString() + " = '" + string.Empty + "'");

            foreach (DataRow row in rows)
            {
                string selectedId = row["ZOKUSEI_SELECT_ID"].ToString();
                string groupId = row[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = row[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

                DataRow[] settingRows = GetRowsFromNoticeSettingList(groupId, komokuId, selectedId);

                if (settingRows == null || settingRows.Length == 0)
                {
                    continue;
                }

                // 通知間隔の作成
                DataTable tmpTable = new DataTable();
                // The nested notice rows are an ALERT row with sort key 0 and date %DATE%, then
                // one CHK_ON row per checked send-date row, then one CHK_OFF row per checked row
                // again. Example: with rows 2 and 5 checked, the table has 5 rows with keys 0 to
                // 4.
                tmpTable.Columns.Add("DATE_TYPE");
                tmpTable.Columns.Add("ADD_VALUE");
                tmpTable.Columns.Add("DATE_CALC_KBN");
                tmpTable.Columns.Add("SORT_KEY");

                // 初回通知日
                DataRow intNoticeRow = tmpTable.NewRow();
                intNoticeRow["DATE_TYPE"] = "ALERT";
                intNoticeRow["ADD_VALUE"] = "";
                intNoticeRow["DATE_CALC_KBN"] = "%DATE%";
                intNoticeRow["SORT_KEY"] = 0;
                tmpTable.Rows.Add(intNoticeRow);

                // cnt continues across both loops, so the CHK_OFF keys follow the CHK_ON keys.
                int cnt = 1;

                // ライフサイクルT_契約書送信選択肢
                // ※CHK_ON
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    DataRow newRow = tmpTable.NewRow();
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    // Only checked rows contribute; their add-days and date kind are copied as
                    // text.
                    bool checkflg = settingRows[0][yukoFlgClmn].ToString().Equals("1");

                    if (!checkflg)
                    {
                        continue;
                    }

                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    string addVal = settingRows[0][yukoFlgClmn].ToString();
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    string calKmValue = settingRows[0][yukoFlgClmn].ToString();

                    newRow["DATE_TYPE"] = "CHK_ON";
                    newRow["ADD_VALUE"] = addVal;
                    newRow["DATE_CALC_KBN"] = calKmValue;
                    newRow["SORT_KEY"] = cnt;
                    cnt++;
                    tmpTable.Rows.Add(newRow);
                }

                // ライフサイクルT_契約書送信選択肢
                // ※CHK_OFF
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    DataRow newRow = tmpTable.NewRow();
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    // The CHK_OFF pass tests the same enable flags as the CHK_ON pass, so both
                    // passes emit the same number of rows.
                    bool checkflg = settingRows[0][yukoFlgClmn].ToString().Equals("1");

                    if (!checkflg)
                    {
                        continue;
                    }

                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    string addVal = settingRows[0][yukoFlgClmn].ToString();
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    string calKmValue = settingRows[0][yukoFlgClmn].ToString();

                    newRow["DATE_TYPE"] = "CHK_OFF";
                    newRow["ADD_VALUE"] = addVal;
                    newRow["DATE_CALC_KBN"] = calKmValue;
                    newRow["SORT_KEY"] = cnt;
                    cnt++;
                    tmpTable.Rows.Add(newRow);
                }

                // 契約書送信管理
                DataRow tRow = result.NewRow();
                tRow[NOTICEADDALLLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                tRow[NOTICEADDALLLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                tRow[NOTICEADDALLLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                tRow[NOTICEADDALLLIST_COLUM.ZOKUSEI_SELECT_VALUE.ToString()] = row["ZOKUSEI_SELECT_VALUE"].ToString();
                tRow[NOTICEADDALLLIST_COLUM.PFOLDER_ID.ToString()] = "";
                tRow[NOTICEADDALLLIST_COLUM.PSORT_KEY.ToString()] = row["PSORT_KEY"].ToString();
                // The subject comes from the edited settings row, not from the registered notice.
                tRow[NOTICEADDALLLIST_COLUM.SUBJECT.ToString()] = settingRows[0][NOTICEADDALLLIST_COLUM.SUBJECT.ToString()].ToString();
                tRow[NOTICEADDALLLIST_COLUM.NOTICELIST.ToString()] = tmpTable;
                result.Rows.Add(tRow);
            }

            return result;
        }

        /// <summary>
        /// 契約書送信管理更新テーブルを作成します。
        /// </summary>
        /// <param name="parentTable"></param>
        /// <returns></returns>
        private DataTable CreateNoticeModifyList(DataTable parentTable)
        {
            // Builds update entries for parent rows with a non-empty PFOLDER_ID. The nested table
            // also carries FOLDER_ID and MAIL_NOTICE_ID so each rebuilt notice can be tied to a
            // registered one.
            DataTable result = new DataTable();
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.ZOKUSEI_GROUP_ID.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.ZOKUSEI_SELECT_ID.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.ZOKUSEI_SELECT_VALUE.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.PFOLDER_ID.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.PSORT_KEY.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.SUBJECT.ToString());
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.NOTICELIST.ToString(), typeof(DataTable));
            result.Columns.Add(NOTICEMODIFYLIST_COLUM.DELLIST.ToString(), typeof(DataTable));

            // The complement of the add list's filter: parents that matched a registered notice.
            DataRow[] rows = parentTable.Select(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString() + " <> '" + string.Empty + "'");

            foreach (DataRow row in rows)
            {

                string selectedId = row["ZOKUSEI_SELECT_ID"].ToString();
                string groupId = row[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString();
                string komokuId = row[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString();
                string folderId = row[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()].ToString();

                DataRow[] settingRows = GetRowsFromNoticeSettingList(groupId, komokuId, selectedId);
                if (settingRows == null || settingRows.Length == 0)
                {
                    continue;
                }

                // 通知間隔
                DataTable tmpTable = new DataTable();
                tmpTable.Columns.Add(REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString());
                tmpTable.Columns.Add(REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString());
                tmpTable.Columns.Add("DATE_TYPE");
                tmpTable.Columns.Add("ADD_VALUE");
                tmpTable.Columns.Add("DATE_CALC_KBN");
                tmpTable.Columns.Add("SORT_KEY");

                // 初回通知日
                DataRow intNoticeRow = tmpTable.NewRow();
                intNoticeRow["DATE_TYPE"] = "ALERT";
                intNoticeRow["ADD_VALUE"] = "";
                intNoticeRow["DATE_CALC_KBN"] = "%DATE%";
                intNoticeRow["SORT_KEY"] = 0;
                tmpTable.Rows.Add(intNoticeRow);

                int cnt = 1;

                // ライフサイクルT_契約書送信選択肢
                // ※CHK_ON
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    DataRow newRow = tmpTable.NewRow();
                    // These ALERT defaults are overwritten for checked rows; unchecked rows are
                    // never added, so their defaults are discarded.
                    newRow["DATE_TYPE"] = "ALERT";
                    newRow["ADD_VALUE"] = "";
                    newRow["DATE_CALC_KBN"] = "%DATE%";
                    newRow["SORT_KEY"] = 0;
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    bool checkflg = settingRows[0][yukoFlgClmn].ToString().Equals("1");

                    if (!checkflg)
                    {
                        continue;
                    }

                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    string addVal = settingRows[0][yukoFlgClmn].ToString();
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    string calKmValue = settingRows[0][yukoFlgClmn].ToString();

                    newRow["DATE_TYPE"] = "CHK_ON";
                    newRow["ADD_VALUE"] = addVal;
                    newRow["DATE_CALC_KBN"] = calKmValue;
                    newRow["SORT_KEY"] = cnt;
                    cnt++;
                    tmpTable.Rows.Add(newRow);
                }

                // ライフサイクルT_契約書送信選択肢
                // ※CHK_OFF
                for (int i = 0; i < MAX_SENTDATE_COUNT; i++)
                {
                    DataRow newRow = tmpTable.NewRow();
                    newRow["DATE_TYPE"] = "ALERT";
                    newRow["ADD_VALUE"] = "";
                    newRow["DATE_CALC_KBN"] = "%DATE%";
                    newRow["SORT_KEY"] = 0;
                    string yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.YUKO_FLG.ToString(), (i + 1));
                    bool checkflg = settingRows[0][yukoFlgClmn].ToString().Equals("1");

                    if (!checkflg)
                    {
                        continue;
                    }

                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.ADD_VALUE.ToString(), (i + 1));
                    string addVal = settingRows[0][yukoFlgClmn].ToString();
                    yukoFlgClmn = string.Format("{0}{1}", NOTICESETTING_COLUM.DATE_CALC_KBN.ToString(), (i + 1));
                    string calKmValue = settingRows[0][yukoFlgClmn].ToString();

                    newRow["DATE_TYPE"] = "CHK_OFF";
                    newRow["ADD_VALUE"] = addVal;
                    newRow["DATE_CALC_KBN"] = calKmValue;
                    newRow["SORT_KEY"] = cnt;
                    cnt++;
                    tmpTable.Rows.Add(newRow);
                }

                string parentFolderId = row[REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString()].ToString();
                // Registered notices under this parent folder. Those matched below keep their ids,
                // and the rest go to delList.
                DataRow[] rRows = registeredNoticeList.Select(REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString() + " = '" + parentFolderId + "'");
                foreach (DataRow tmpRow in tmpTable.Rows)
                {
                    string addValue = tmpRow["ADD_VALUE"].ToString();
                    string dateCalcKbn = tmpRow["DATE_CALC_KBN"].ToString();
                    string DATE_TYPE = tmpRow["DATE_TYPE"].ToString();

                    // Rebuilds the stored date value by inserting add-days before the last
                    // character of the date kind. Example: kind "%X%" with add-days "3" gives
                    // "%X3%". The ALERT row, with "%DATE%" and empty add-days, stays "%DATE%", and
                    // a blank kind falls back to "%DATE%".
                    string dateValue = "%DATE%";
                    if (!string.IsNullOrWhiteSpace(dateCalcKbn))
                    {
                        dateValue = dateCalcKbn.Insert(dateCalcKbn.Length - 1, addValue);
                    }

                    // A registered notice matches on group, item, DATE_TYPE and the rebuilt
                    // DATE_VALUE; if several match, the ids of the last one remain. A notice row
                    // with no match keeps empty ids and counts as new.
                    var matchingRows = rRows.Where(rRow =>
                        rRow[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_GROUP_ID.ToString()].ToString() == groupId &&
                        rRow[REGISTEREDNOTICELIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()].ToString() == komokuId &&
                        rRow[REGISTEREDNOTICELIST_COLUM.DATE_TYPE.ToString()].ToString() == DATE_TYPE &&
                        rRow[REGISTEREDNOTICELIST_COLUM.DATE_VALUE.ToString()].ToString() == dateValue);

                    foreach (var matchingRow in matchingRows)
                    {
                        // Copies the matched notice's folder and mail-notice ids into the rebuilt
                        // row, which marks it as an update of that notice.
                        tmpRow["FOLDER_ID"] = matchingRow[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()].ToString();
                        tmpRow["MAIL_NOTICE_ID"] = matchingRow[REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString()].ToString();
                    }
                }

                DataTable delList = new DataTable();
                delList.Columns.Add(REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString());
                delList.Columns.Add(REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString());

                // registeredNoticeList を行毎に tmpTable と比較して存在しないかどうか確認する
                foreach (DataRow noticeRow in rRows)
                {
                    string folderIdNoticeRow = noticeRow[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()].ToString();

                    // Registered notices whose FOLDER_ID no rebuilt row took are listed for
                    // deletion together with their MAIL_NOTICE_ID.
                    DataRow[] processedRows = tmpTable.Select(REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString() + " = '" + folderIdNoticeRow + "'");

                    if (processedRows.Length == 0)
                    {
                        DataRow newRow = delList.NewRow();
                        newRow[REGISTEREDNOTICELIST_COLUM.FOLDER_ID.ToString()] = folderIdNoticeRow;
                        newRow[REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString()] = noticeRow[REGISTEREDNOTICELIST_COLUM.MAIL_NOTICE_ID.ToString()];
                        delList.Rows.Add(newRow);
                    }
                }

                // 契約書送信管理
                DataRow tRow = result.NewRow();
                // Adds one update entry per parent, carrying the settings subject, the rebuilt
                // notice table and the delete list.
                tRow[NOTICEMODIFYLIST_COLUM.ZOKUSEI_GROUP_ID.ToString()] = groupId;
                tRow[NOTICEMODIFYLIST_COLUM.ZOKUSEI_KOMOKU_ID.ToString()] = komokuId;
                tRow[NOTICEMODIFYLIST_COLUM.ZOKUSEI_SELECT_ID.ToString()] = selectedId;
                tRow[NOTICEMODIFYLIST_COLUM.ZOKUSEI_SELECT_VALUE.ToString()] = row["ZOKUSEI_SELECT_VALUE"].ToString();
                tRow[NOTICEMODIFYLIST_COLUM.PFOLDER_ID.ToString()] = row[REGISTEREDNOTICELIST_COLUM.PFOLDER_ID.ToString()].ToString();
                tRow[NOTICEMODIFYLIST_COLUM.PSORT_KEY.ToString()] = row["PSORT_KEY"].ToString();
                tRow[NOTICEMODIFYLIST_COLUM.SUBJECT.ToString()] = settingRows[0][NOTICESETTING_COLUM.SUBJECT.ToString()];
                tRow[NOTICEMODIFYLIST_COLUM.NOTICELIST.ToString()] = tmpTable;
                tRow[NOTICEMODIFYLIST_COLUM.DELLIST.ToString()] = delList;
                result.Rows.Add(tRow);
            }

            // The table is empty when no parent row has a folder or none of them has a settings
            // row.
            return result;
        }
        #endregion
    }
}

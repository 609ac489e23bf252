/*
 * Lets the user edit three stored sentence templates, one per radio button, and save them
 * together. On load, initControl fetches the templates, makes sure the table holds a row for each
 * SENTENCE_KBN key, and shows the CHK_ON text. Switching radio buttons runs setSentence, which
 * saves the textbox into the row named by selectedChecked and then loads the newly chosen row.
 * Register copies the current text back, validates every row with inputCheck, and posts the whole
 * table. SetHaitaEditable has to be called before the form loads, because setEnabledControl reads
 * the flag only once, during Load.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using Stec.Common.Exception;
using System;
using System.Data;
using System.Linq;

namespace DrawingManagement.Window
{
    public partial class G0021_Dialog : DmsBaseForm
    {
        /// <summary>
        /// Only SentenceList is used, and its ToString() is the key read from the response, so
        /// renaming a member changes the key that is looked up.
        /// </summary>
        private enum REQ_PARAMS_LODAD
        { 
            MessegeId,
            MessegeArgs,
            SentenceList
        }

        /// <summary>
        /// The SentenceList member's name is the parameter key under which the edited table is
        /// posted, so renaming it changes what the server receives.
        /// </summary>
        private enum REQ_PARAMS_REGISTER
        { 
            MessegeId,
            MessegeArgs,
            SentenceList
        }

        /// <summary>
        /// Member names are the column names of sentenceList and also appear inside the Select
        /// filter strings, so both depend on these exact names.
        /// </summary>
        private enum SENTENCELIST_COLUM
        { 
            KBN_KEY,
            SENTENCE
        }

        /// <summary>
        /// Values stored in the KBN_KEY column: CHK_ON belongs to Rad_AutoRenew, CHK_OFF to
        /// Rad_AutoRenewNg and ALERT to Rad_Warning.
        /// </summary>
        private enum SENTENCE_KBN
        { 
            CHK_ON,
            CHK_OFF,
            ALERT
        }

        /// ===============================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// ===============================================
        public G0021_Dialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文書定型句を取得
        /// </summary>
        private System.Data.DataTable sentenceList = null;

        /// <summary>
        /// 現在選択されている文章の種類
        /// </summary>
        private SENTENCE_KBN selectedChecked;

        /// <summary>
        /// 排他更新可能フラグ
        /// </summary>
        private bool pIsHaitaEditable = false;

        /// ===============================================
        /// <summary>
        /// コントロール初期化処理
        /// </summary>
        /// ===============================================
        private void initControl()
        {
            // フォームタイトル
            SetFormTitle(DmsCommonConstValue.FormId.F0021);

            // ラジオボタンのテキスト設定
            this.Rad_AutoRenew.Text = DmsLanguage.GetText(LabelId.D0785);
            this.Rad_AutoRenewNg.Text = DmsLanguage.GetText(LabelId.D0786);
            this.Rad_Warning.Text = DmsLanguage.GetText(LabelId.D0787);

            // 初期化処理
            initForm();
            // 定型句の取得
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // The select request carries only Type = Mail; the result is read from the
                // SentenceList key further down.
                req.ProcId = ProcDefine.PROC_SELECT;
                req.WebAPI = WebAPIDefine.DmsCommonWebApi;
                req.SetParams("Type", "Mail");
                req.ProcName = DmsLanguage.GetText(LabelId.D0788);
                // Blocks until the post completes; a false result goes to the else branch and
                // closes the dialog.
                if (req.DoPostAsync(Busy: true).Result)
                {
                    // Any non-blank message id from the server is treated as a failed load, and
                    // the dialog closes without showing templates.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        Close();
                        return;
                    }
                    this.sentenceList = req.DeserializeObject<System.Data.DataTable>(REQ_PARAMS_LODAD.SentenceList.ToString());

                    // A null or empty result is replaced by a fresh two-column table, so the
                    // Select and NewRow calls below always have the columns they need.
                    if (sentenceList == null || sentenceList.Rows.Count == 0)
                    {
                        // データが無い場合のみデータテーブルにカラム追加する
                        sentenceList = new DataTable();
                        sentenceList.Columns.Add(SENTENCELIST_COLUM.KBN_KEY.ToString());
                        sentenceList.Columns.Add(SENTENCELIST_COLUM.SENTENCE.ToString());
                    }
                    // ON

                    var rows = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + SENTENCE_KBN.CHK_ON.ToString() + "'");
                    // Only the first matching row is displayed; any further rows with the same key
                    // are ignored here.
                    if (0 < rows.Length)
                    {
                        this.Txt_Sentence.Text = rows[0][SENTENCELIST_COLUM.SENTENCE.ToString()].ToString();
                    }
                    else
                    {
                        // A missing key gets a row with an empty sentence so that setSentence and
                        // Btn_Regist_Click can rely on rows[0]. For example, if the server returns
                        // only an ALERT row, CHK_ON and CHK_OFF rows are added and the table ends
                        // with three rows.
                        DataRow row = sentenceList.NewRow();
                        row[SENTENCELIST_COLUM.KBN_KEY.ToString()] = SENTENCE_KBN.CHK_ON.ToString();
                        row[SENTENCELIST_COLUM.SENTENCE.ToString()] = string.Empty;
                        sentenceList.Rows.Add(row);
                    }

                    // OFF
                    var rows2 = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + SENTENCE_KBN.CHK_OFF.ToString() + "'");
                    if (rows2.Length == 0)
                    {
                        DataRow rowOff = sentenceList.NewRow();
                        rowOff[SENTENCELIST_COLUM.KBN_KEY.ToString()] = SENTENCE_KBN.CHK_OFF.ToString();
                        rowOff[SENTENCELIST_COLUM.SENTENCE.ToString()] = string.Empty;
                        sentenceList.Rows.Add(rowOff);
                    }
                    //alert
                    var rows3 = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + SENTENCE_KBN.ALERT.ToString() + "'");
                    if (rows3.Length == 0)
                    {
                        DataRow rowAlert = sentenceList.NewRow();
                        rowAlert[SENTENCELIST_COLUM.KBN_KEY.ToString()] = SENTENCE_KBN.ALERT.ToString();
                        rowAlert[SENTENCELIST_COLUM.SENTENCE.ToString()] = string.Empty;
                        sentenceList.Rows.Add(rowAlert);
                    }

                    // Checking the button raises Rad_AutoRenew_CheckedChanged, which calls
                    // setSentence(CHK_ON). selectedChecked still holds its default CHK_ON, so when
                    // editing is allowed, the CHK_ON text just shown is written back into its own
                    // row and reloaded.
                    this.Rad_AutoRenew.Checked = true;
                    selectedChecked = SENTENCE_KBN.CHK_ON;

                    // Must run after the rows exist and the button is checked; it is the only
                    // place where the editable flag affects the controls.
                    setEnabledControl();
                }
                else
                {
                    Close();
                    return;
                }
            }

        }

        ///================================================================================
        /// <summary>
        /// コントロールのEnabled設定
        /// </summary>
        ///================================================================================
        private void setEnabledControl()
        {
            // 編集可能なら (参照モードではない、かつ、排他更新可能フラグがON)
            SetEnabled(true, false);

            // Only the textbox and the register button are switched off here, so the radio buttons
            // can still be used to view each template.
            if ((isAccessReadOnly()) || !this.pIsHaitaEditable)
            {
                this.Txt_Sentence.Enabled = false;
                this.Btn_Regist.Enabled = false;
            }
        }

        /// ===============================================
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// ===============================================
        private void G0021_Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception during loading, including one from the blocking request, is passed
                // to ShowException.
                initControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// ラジオボタン選択したときのイベント処理
        /// </summary>
        /// ===============================================
        private void Rad_AutoRenewNg_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires on both the button being cleared and the one being set, so
                // this guard makes setSentence run once per switch. The same applies to the two
                // handlers below.
                if (this.Rad_AutoRenewNg.Checked)
                {
                    setSentence(SENTENCE_KBN.CHK_OFF);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// ラジオボタンを選択したときのイベント処理
        /// </summary>
        /// ===============================================
        private void Rad_AutoRenew_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only when this button becomes checked, mapping Rad_AutoRenew to CHK_ON.
                if (this.Rad_AutoRenew.Checked)
                {
                    setSentence(SENTENCE_KBN.CHK_ON);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// ラジオボタンを選択したときのイベント処理
        /// </summary>
        /// ===============================================
        private void Rad_Warning_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only when this button becomes checked, mapping Rad_Warning to ALERT.
                if (this.Rad_Warning.Checked)
                {
                    setSentence(SENTENCE_KBN.ALERT);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// 更新ボタンを押したときのイベント処理
        /// </summary>
        /// ===============================================
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // When editing is allowed, the visible text is first stored in the selected key's
                // row. rows[0] exists because initControl adds a row for every key.
                if ((isAccessWritable() || isAccessDeletable()) && this.pIsHaitaEditable)
                {
                    var rows = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + selectedChecked.ToString() + "'");
                    rows[0][SENTENCELIST_COLUM.SENTENCE.ToString()] = this.Txt_Sentence.Text.ToString();
                }
                // Every row is validated, not just the one on screen. The first failure throws a
                // LogicException that the catch below shows, and no update is sent. For example,
                // an empty CHK_OFF text stops the save even if only CHK_ON was edited.
                for (int i = 0; i < sentenceList.Rows.Count; i++)
                {
                    DataRow rw = sentenceList.Rows[i];
                    inputCheck(rw);
                }

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.ProcId = ProcDefine.PROC_UPDATE;
                    req.WebAPI = WebAPIDefine.DmsCommonWebApi;
                    req.ProcName = DmsLanguage.GetText(LabelId.D0789);
                    // The whole table, all three rows, is sent in one update.
                    req.SetParams(REQ_PARAMS_REGISTER.SentenceList.ToString(), sentenceList);

                    // サービス呼び出し
                    if (req.DoPostAsync(Busy: true).Result)
                    {
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            // Only I0001 closes the dialog; any other message id leaves it open
                            // with the edits kept.
                            if (req.ResMessageId == "I0001")
                            {
                                Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// キャンセルボタンを押したときのイベント処理
        /// </summary>
        /// ===============================================
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without posting, so changes held in sentenceList are dropped.
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// ===============================================
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// ===============================================
        private void initForm()
        {
            // ラジオボタンのチェックを外す
            this.Rad_AutoRenew.Checked = false;
            this.Rad_AutoRenewNg.Checked = false;
            this.Rad_Warning.Checked = false;

            // 文章をからに
            this.Txt_Sentence.Text = string.Empty;

            // Gives sentenceList its two columns before the fetch; initControl then replaces it
            // with the deserialized table.
            sentenceList = new DataTable();
            sentenceList.Columns.Add(SENTENCELIST_COLUM.KBN_KEY.ToString());
            sentenceList.Columns.Add(SENTENCELIST_COLUM.SENTENCE.ToString());
        }

        /// ===============================================
        /// <summary>
        /// 文章のセット処理
        /// </summary>
        /// ===============================================
        private void setSentence(SENTENCE_KBN kBN)
        {
            // Saves the textbox into the row of the previous key before switching, and only when
            // editing is allowed; otherwise typed text is not kept. selectedChecked is updated
            // last so the save still targets the old key. For example, typing "abc" under CHK_ON
            // and then picking Rad_Warning stores "abc" in CHK_ON, shows the ALERT text, and sets
            // selectedChecked to ALERT.
            if ((isAccessWritable() || isAccessDeletable()) && this.pIsHaitaEditable)
            {
                var saveRows = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + selectedChecked.ToString() + "'");
                if (saveRows != null && saveRows.Length > 0)
                {
                    saveRows[0][SENTENCELIST_COLUM.SENTENCE.ToString()] = this.Txt_Sentence.Text.ToString();
                }
            }

            var rows = sentenceList.Select(SENTENCELIST_COLUM.KBN_KEY + " = '" + kBN.ToString() + "'");
            // If no row matches, the textbox keeps the previous text even though selectedChecked
            // still moves to kBN.
            if (0 < rows.Length)
            {
                this.Txt_Sentence.Text = rows[0][SENTENCELIST_COLUM.SENTENCE.ToString()].ToString();
            }

            selectedChecked = kBN;
        }

        /// ===============================================
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// ===============================================
        private void inputCheck(DataRow dataRow)
        {
            // ラベル設定
            string kbn = dataRow[SENTENCELIST_COLUM.KBN_KEY.ToString()].ToString();
            // The CHK_ON label is the default and is used for any key other than CHK_OFF or ALERT.
            string labelKbn = DmsLanguage.GetText(LabelId.D0785);
            string fmtLabel = "{0} - {1}";
            if (kbn == SENTENCE_KBN.CHK_OFF.ToString())
            {
                labelKbn = DmsLanguage.GetText(LabelId.D0786);
            }
            else if (kbn == SENTENCE_KBN.ALERT.ToString())
            {
                labelKbn = DmsLanguage.GetText(LabelId.D0787);
            }
            string labelSentence;
            string sentence = dataRow[SENTENCELIST_COLUM.SENTENCE.ToString()].ToString();
            // Builds "<kind label> - <D0754 text>" so that error messages name which template
            // failed.
            labelSentence = string.Format(fmtLabel, labelKbn, DmsLanguage.GetText(LabelId.D0754));
            if (string.IsNullOrWhiteSpace(sentence))
            {
                // Blank or whitespace-only text is rejected with E0001.
                throw new LogicException("E0001", new string[] { labelSentence });
            }
            else
            {
                // The limit is 1000 bytes as counted by StringUtility.GetByteCount, not 1000
                // characters. It is checked only for non-blank text, and E0004 receives the label,
                // the limit and the actual count.
                if (StringUtility.GetByteCount(sentence) > 1000)
                {
                    throw new LogicException("E0004", new string[] { labelSentence, "1000", StringUtility.GetByteCount(sentence).ToString() });
                }
            }
        }

        /// ===============================================
        /// <summary>
        /// 排他更新可能フラグをFormに設定
        /// </summary>
        /// ===============================================
        public void SetHaitaEditable(bool isHaitaEditable)
        {
            // The flag is read by setEnabledControl during Load and by setSentence and
            // Btn_Regist_Click on every use, so changing it after Load does not re-enable the
            // disabled controls.
            this.pIsHaitaEditable = isHaitaEditable;
        }
    }
}

/*
 * Shows the system settings screen. On load it takes a screen lock when the user has write access,
 * reads the stored settings from the web API, keeps them in fields and copies them into the
 * controls. Saving validates the inputs and posts the entered values as strings; only the reply
 * message I0001 marks the form as updated and closes it. On closing, every control is compared
 * with the stored fields, and while edits are unsaved the user is asked to confirm, which can
 * cancel the close.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Window;
using Stec.Common.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ｼｽﾃﾑ設定
    /// </summary>
    public partial class M0005_SystemSetting : DmsBaseForm
    {
        /// <summary>
        /// GETから取得するJSONデータ
        /// </summary>
        private enum JSON
        {
            /// <summary>
            /// ｼｽﾃﾑ設定情報データ
            /// </summary>
            SystemSettingData
        }

        #region ｸﾗｽ変数
        /// <summary>
        /// Settings as last read from the server, kept as strings; they are assigned only in the
        /// load handler and are the baseline that checkUpdated compares the controls against.
        /// </summary>
        private string recordAdminDelFlg = "0";        //管理者のみ図面を削除可
        private string searchLimit = "";           //最大検索件数
        private string securityLevel = "";           //ｾｷｭﾘﾃｨ情報
        private string thumbnailLimit = "";           //グレー画像制限件数
        /// <summary>
        /// Becomes true only after the server confirms a save, so that close does not ask about
        /// unsaved changes.
        /// </summary>
        private bool isUpdated = false;
        #endregion


        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public M0005_SystemSetting()
        {
            InitializeComponent();
        }

        #region  ｲﾍﾞﾝﾄ

        #region ﾌｫｰﾑﾛｰﾄﾞ
        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞ時のｲﾍﾞﾝﾄ処理
        /// </summary>
        /// <param name="sender">起動者</param>
        /// <param name="e">eventArgs</param>
        private async void M0005_SystemSetting_Load(object sender, EventArgs e)
        {
            // Any exception while loading is reported and leaves every control disabled instead of
            // closing the form.
            try
            {
                ///画面ロック
                if (isAccessWritable()) HaitaLock(HAITA.EDITABLE, new string[] { GamenId.ToString() }, true);

                // The request is disposed at the end of the using block whether or not the post
                // succeeds.
                using (var dmsWebRequest = new DmsWebRequest(this))
                {
                    //jsonの作成
                    dmsWebRequest.ProcId = ProcDefine.PROC_INIT;
                    dmsWebRequest.WebAPI = WebAPIDefine.M0005_SystemSetting;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.Common_信頼度0秒_000);

                    #region ﾘｸｴｽﾄﾃﾞｰﾀ送信
                    // Blocks on the post result; a false result or any reply message id means the
                    // settings could not be read, and the form closes without filling its
                    // controls.
                    if (dmsWebRequest.DoPostAsync(true, "").Result)
                    {
                        // The flag is normalized so any value other than "1" becomes "0", which
                        // keeps the checkbox and the change check working with the same two
                        // strings.
                        if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            //ｾｷｭﾘﾃｨﾃﾞｰﾀ取得
                            recordAdminDelFlg = ("1" == dmsWebRequest.ResJson[JSON.SystemSettingData.ToString()][TBM_SYSTEM.RecordAdminDelFlg.ToString()].ToString()) ? "1" : "0";
                            searchLimit = dmsWebRequest.ResJson[JSON.SystemSettingData.ToString()][TBM_SYSTEM.SearchLimit.ToString()].ToString();
                            securityLevel = dmsWebRequest.ResJson[JSON.SystemSettingData.ToString()][TBM_SYSTEM.SecurityLv.ToString()].ToString();
                            thumbnailLimit = dmsWebRequest.ResJson[JSON.SystemSettingData.ToString()][TBM_SYSTEM.ThumbnailLimit.ToString()].ToString();

                            //画面初期化
                            initForm();
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                SetEnabled(false, false);  //ｺﾝﾄﾛｰﾙを無効にする
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void initForm()
        {
            // The controls receive the loaded data first; setControl then decides editability and
            // aligns the label widths.
            setInitData();
            setControl();
        }

        /// <summary>
        /// 初期ﾃﾞｰﾀ作成
        /// </summary>
        private void setInitData()
        {
            // Only the exact string "1" checks the box.
            this.Chk_RecordDelAdminOnly.Checked = "1" == recordAdminDelFlg;
            this.Txt_SecurityLevel.Text = this.securityLevel;
            this.Txt_SearchLimit.Text = this.searchLimit;
            this.Txt_ThumbnailLimit.Text = this.thumbnailLimit;
        }

        /// <summary>
        /// コントロール設定
        /// </summary>
        private void setControl()
        {
            //1.ﾛｸﾞｲﾝﾕｰｻﾞｰの情報から編集と閲覧の制御を行う
            if (isAccessWritable() && isHaitaEditable())
            {
                // Editable only when the user has write access and isHaitaEditable also reports
                // true; otherwise the screen is view only.
                this.SetEnabled(true, false);          //編集
            }
            else
            {
                this.SetEnabled(false, false);         //閲覧
            }

            //単項目ﾁｪｯｸﾎﾞｯｸｽを設定
            Chk_RecordDelAdminOnly.Text = DmsLanguage.GetText(LabelId.MasterMain_管理者のみ図面を削除可能にする);

            //セキュリティレベルを変更不可に
            Txt_SecurityLevel.Enabled = false;

            //ラベルの幅調整
            int fixWidth1 = Lbl_SecurityLevel.Width;
            // The security label sits in Lay_General and the other two labels in Lay_Search, so
            // giving all three the same width lines up the input boxes of both tables in one
            // column.
            int fixWidth2 = Lbl_SearchLimit.Width;
            int fixWidth3 = Lbl_ThumbnailLimit.Width;

            //一番広い幅に合わせる
            int maxWidth = fixWidth1;
            // Example: widths 120, 150 and 140 give maxWidth 150 after both comparisons, and all
            // three labels are then set to 150.
            if (maxWidth < fixWidth2)
            {
                maxWidth = fixWidth2;
            }
            if (maxWidth < fixWidth3)
            {
                maxWidth = fixWidth3;
            }

            //AutoSizeをFalseにして幅を合わせる
            Lbl_SecurityLevel.AutoSize = false;
            // AutoSize is turned off first because a label with AutoSize on sizes itself to its
            // text and would override the widths set below.
            Lbl_SearchLimit.AutoSize = false;
            Lbl_ThumbnailLimit.AutoSize = false;
            Lbl_SecurityLevel.Width = maxWidth;
            Lbl_SearchLimit.Width = maxWidth;
            Lbl_ThumbnailLimit.Width = maxWidth;
        }
        #endregion

        #region 登録ﾎﾞﾀﾝｸﾘｯｸ
        /// <summary>
        /// 登録ﾎﾞﾀﾝｸﾘｯｸ
        /// </summary>
        /// <param name="sender">起動者</param>
        /// <param name="e">eventArgs</param>
        private async void Btn_Save_Click(object sender, EventArgs e)
        {
            // Exceptions from validation or posting are reported and the form stays open.
            try
            {
                //ｷｬﾝｾﾙMsgをｸﾘｱする
                StatusMessage = "";

                //入力ﾁｪｯｸ
                inputCheck();

                {
                    #region ﾘｸｴｽﾄﾃﾞｰﾀ
                    // The entered values are held in locals, so the fields keep the stored values
                    // and checkUpdated still sees unsaved edits if the save does not succeed.
                    string recordAdminDelFlg = Chk_RecordDelAdminOnly.Checked ? "1" : "0";
                    string securityLevel = Txt_SecurityLevel.Text;
                    string searchLimit = Txt_SearchLimit.Text;
                    string thumbnailLimit = Txt_ThumbnailLimit.Text;

                    using (var dmsWebRequest = new DmsWebRequest(this))
                    {
                        //jsonの作成
                        dmsWebRequest.ProcId = ProcDefine.PROC_UPDATE;
                        dmsWebRequest.WebAPI = WebAPIDefine.M0005_SystemSetting;
                        dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.Common_信頼度_進む_000);

                        //JSONﾎﾃﾞｨにﾊﾟﾗﾒｰﾀを登録(ﾃﾞｰﾀは文字列で送る)
                        //登録ﾓｰﾄﾞ
                        dmsWebRequest.SetParams("RecordAdminDelFlg", recordAdminDelFlg);
                        dmsWebRequest.SetParams("SecurityLv", securityLevel);
                        dmsWebRequest.SetParams("SearchLimit", searchLimit);
                        dmsWebRequest.SetParams("ThumbnailLimit", thumbnailLimit);
                        #endregion

                        #region ﾚｽﾎﾟﾝｽ
                        //送信
                        if (dmsWebRequest.DoPostAsync(true, "").Result)
                        {
                            // Only message id I0001 counts as success; any other id or a false
                            // post result leaves the form open with isUpdated unchanged, so a
                            // later close still prompts about remaining edits.
                            string messageId = dmsWebRequest.ResMessageId;

                            //ﾒｯｾｰｼﾞがある場合
                            if (!string.IsNullOrEmpty(messageId))
                            {
                                //処理が成功した場合
                                if (messageId == "I0001")
                                {
                                    // Set before Close because Close runs the closing handler,
                                    // which reads this flag.
                                    this.isUpdated = true;
                                    this.Close();
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 入力値の検証
        /// </summary>
        private void inputCheck()
        {
            //入力ﾁｪｯｸ前に色をﾘｾｯﾄする
            Txt_SearchLimit.ResetErrorColor();
            // Colors are reset first so a box flagged in an earlier attempt is judged only by the
            // current input.
            Txt_ThumbnailLimit.ResetErrorColor();

            //ﾃｷｽﾄﾎﾞｯｸｽ： 検索結果最大表示件数 ← 数字1～9,999
            Validator.ValidateIntegerRange(Lbl_SearchLimit.Text, Txt_SearchLimit, 1, 9999, false);

            //グレー画像作成は、検索結果最大表示件数の値以下の数字チェック。検索結果入力が間違っている場合は、9999を検索値に
            int searchValue = 9999;
            // A Salmon background on the search box is read as its check having failed. Example: a
            // search limit of 500 allows a thumbnail value from 1 to 500, while a flagged search
            // limit leaves the range at 1 to 9999.
            if (Txt_SearchLimit.BackColor != Color.Salmon)
            {
                searchValue = ConvertUtility.ToInt(Txt_SearchLimit.Text, 0);
            }
            // The thumbnail range therefore depends on the search limit, so the search box has to
            // be validated first.
            Validator.ValidateIntegerRange(Lbl_ThumbnailLimit.Text, Txt_ThumbnailLimit, 1, searchValue, false);
        }
        #endregion

        #region ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ
        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸｲﾍﾞﾝﾄ処理
        /// </summary>
        /// <param name="sender">起動者</param>
        /// <param name="e">eventArgs</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Close goes through the closing handler, so unsaved edits are still confirmed before
            // the form disappears.
            this.Close();
        }
        #endregion

        #region ﾌｫｰﾑｸﾛｰｼﾞﾝｸﾞ
        /// <summary>
        /// ﾌｫｰﾑ終了時のｲﾍﾞﾝﾄ処理
        /// </summary>
        /// <param name="sender">起動者</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void M0005_SystemSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a confirmed save the check is skipped; otherwise any difference from the
            // loaded values leads to the Q0008 question.
            if (!this.isUpdated && checkUpdated())
            {
                // Any answer other than Yes cancels the close and keeps the edits on screen.
                if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008", new string[0]))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 編集中かどうかを確認
        /// </summary>
        /// <returns>変化があった：true、変化無し：false</returns>
        private bool checkUpdated()
        {
            // 画面項目全て変化チェック
            // 管理者のみ図面を削除可能にする
            string recordAdminDelFlg = this.Chk_RecordDelAdminOnly.Checked ? "1" : "0";
            // Each control is compared with its stored field in turn and the method returns on the
            // first difference, so later fields are not checked.
            if (recordAdminDelFlg != this.recordAdminDelFlg)
            {
                return true;
            }

            // セキュリティＬｖ
            string securityLv = this.Txt_SecurityLevel.Text ?? string.Empty;
            // The null guards make a null Text compare equal to an empty stored value.
            if (securityLv != this.securityLevel)
            {
                return true;
            }

            // 検索結果最大表示件数
            string searchLimit = this.Txt_SearchLimit.Text ?? "";
            if (this.searchLimit != searchLimit)
            {
                return true;
            }

            // グレー画像作成件数
            string thumbnailLimit = this.Txt_ThumbnailLimit.Text ?? "";
            if (this.thumbnailLimit != thumbnailLimit)
            {
                return true;
            }

            // All four controls match the values read at load, so nothing is pending.
            return false;
        }
        #endregion


        #endregion
    }
}

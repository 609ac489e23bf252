/*
 * Runs the login dialog. On Load it fills the language list from the server, restores the last
 * user ID and selects the current application language; on Shown it moves focus to the password
 * box when an ID is already filled. On Login it validates the inputs, authenticates through the
 * shared UserInfo instance and, if the language changed, saves it and reloads label and message
 * tables. When license management is on, a license or count failure keeps the dialog open;
 * otherwise a login ticket is written and DialogResult is set to OK. Exceptions from Load and
 * Login are passed to DmsSendException with the typed user ID and the form name.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using Newtonsoft.Json;
using Stec.Common.Log;

namespace DrawingManagement.Window
{
    public partial class G0001_Login : DmsBaseForm
    {
        public G0001_Login()
        {
            InitializeComponent();
        }

        private async void G0001_Login_Load(object sender, EventArgs e)
        {
            #region メインメソッド
            // Any exception from initControl is reported here instead of propagating out of the
            // Load event.
            try
            {
                // 画面初期化処理
                initControl();
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, Txt_UserId.Text, Name);
            }
            #endregion
        }

        protected virtual async void Btn_Login_Click(object sender, EventArgs e)
        {
            #region メインメソッド
            // If checkInput throws, control jumps to the catch below, so authentication is never
            // attempted with missing inputs.
            try
            {
                // チェック処理
                checkInput();

                // 認証処理
                bool authenticate = UserInfo.GetInstance().Authenticate(Txt_UserId.Text, Txt_Password.Text, Cmb_Language.SelectedValue.ToString(), this.Name);

                // On a false result nothing further runs and DialogResult stays unset, so the
                // dialog stays open for another try.
                if (authenticate == true)
                {
                    if (!string.IsNullOrWhiteSpace(Cmb_Language.SelectedValue.ToString()))
                    {
                        // Only a changed language triggers saving the setting and calling
                        // reloadMaster, so logging in with the same language skips the extra
                        // server request.
                        if (!SystemVariable.ApplicationLanguage.Equals(Cmb_Language.SelectedValue.ToString()))
                        {
                            SystemVariable.ApplicationLanguage = Cmb_Language.SelectedValue.ToString();
                            Properties.Settings.Default.AppLanguage = SystemVariable.ApplicationLanguage;
                            Properties.Settings.Default.Save();

                            // The configuration is opened only so the path of the per-user
                            // settings file can be logged.
                            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                            Stec.Common.Log.StecLogger.Info("設定ファイルの保存パス：" + config.FilePath);
                            reloadMaster();
                        }
                    }
                    // The user ID is saved after every successful authentication, even when the
                    // license checks below then stop the login; initControl reads it back next
                    // time.
                    Properties.Settings.Default.LastUserId = Txt_UserId.Text;
                    Properties.Settings.Default.Save();
                    #region ライセンスチェックモードが１であれば認証結果を設定
                    // Starts true, so when license management is off, a successful authentication
                    // alone is enough to log in.
                    bool bContinue = true;
                    if (OptionSettings.IsLicenseManagement())
                    {
                        if (!UserInfo.GetInstance().CheckLicense)
                        {
                            //LM認証エラー
                            bContinue = false;

                            //ログにライセンスエラーのエラーコードを記録
                            Stec.Common.Log.StecLogger.InfoFormat("License Error :" + UserInfo.GetInstance().LicenseErrorCode);
                            //LMエラーメッセージ表示
                            switch (UserInfo.GetInstance().LicenseErrorCode)
                            {
                                // Codes 5001 and 5002 get fixed messages; any other code falls to
                                // the default branch, which shows detailed license information.
                                case 5001: //ダウングレードの場合
                                    DMSMessageBox.ShowMessage("C0033");
                                    break;
                                case 5002: //アップグレードの場合
                                    DMSMessageBox.ShowMessage("C0034");
                                    break;
                                default:
                                    Stec.Common.Log.StecLogger.InfoFormat("FeatureName:" + UserInfo.GetInstance().FeatureName);
                                    Stec.Common.Log.StecLogger.InfoFormat("LoginVersion :" + UserInfo.GetInstance().LoginVersion);
                                    // C0021 is used when LicenseData has a description for the
                                    // code and passes it as the fourth argument; otherwise C0035
                                    // is shown with one fewer argument.
                                    if (LicenseData.ErrorMessage(UserInfo.GetInstance().LicenseErrorCode) != null)
                                    {
                                        string[] Messages = { UserInfo.GetInstance().FeatureName, UserInfo.GetInstance().LoginVersion, UserInfo.GetInstance().LicenseErrorCode.ToString(), LicenseData.ErrorMessage(UserInfo.GetInstance().LicenseErrorCode), UserInfo.GetInstance().LicenseErrorMsg };
                                        DMSMessageBox.ShowMessage("C0021", Messages);
                                    }
                                    else
                                    {
                                        String[] Messages = { UserInfo.GetInstance().FeatureName, UserInfo.GetInstance().LoginVersion, UserInfo.GetInstance().LicenseErrorCode.ToString(), UserInfo.GetInstance().LicenseErrorMsg };
                                        DMSMessageBox.ShowMessage("C0035", Messages);
                                    }

                                    break;
                            }
                        }
                        else //ライセンス認証チェックがOKの時
                        {
                            //管理者権限でログない、ユーザーの権限エラーの場合
                            if (!UserInfo.GetInstance().AdminFlg && !UserInfo.GetInstance().CountCheck)
                            {
                                // A user who is not an admin and whose CountCheck is false is
                                // stopped here without any message from this method.
                                bContinue = false;
                            }
                        }

                    }
                    #endregion
                    #region メインメソッド
                    if (bContinue)
                    {
                        //ログインチケット生成処理
                        DmsLoginTicket ObjTicket = new DmsLoginTicket();
                        // The ticket is written before DialogResult is set, so the caller sees OK
                        // only after the ticket exists.
                        ObjTicket.writeTicketInfo();
                        this.DialogResult = DialogResult.OK;
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                await DmsSendException.doAsync(exc, Txt_UserId.Text, Name);
            }
            #endregion
        }

        /// <summary>
        /// Error colours are reset first so highlights from an earlier failed attempt do not remain
        /// when that input is now valid.
        /// </summary>
        protected virtual void checkInput()
        {
            // 入力チェック
            Txt_UserId.ResetErrorColor();
            Txt_Password.ResetErrorColor();
            Cmb_Language.ResetErrorColor();
            Validator.ValidateRequired(Lbl_UserId.Text, Txt_UserId);
            Validator.ValidateRequired(Lbl_Password.Text, Txt_Password);
            Validator.ValidateRequiredSelected(Lbl_Language.Text, Cmb_Language);
        }


        /// <summary>
        /// Replaces SystemTables.Labels, SystemTables.Messages and SystemVariable.ManualRecordId
        /// with data from the server in the newly chosen language; if the request returns false,
        /// the existing tables stay as they are.
        /// </summary>
        protected virtual void reloadMaster()
        {
            using (DmsWebRequest Req = new DmsWebRequest(this))
            {
                Req.WebAPI = WebAPIDefine.ExecInitData;
                // The call blocks on Result inside the click handler until the server responds.
                if (Req.DoPostAsync(true, "").Result)//マスタの読込のため初期処理
                {
                    SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(Req.ResJson["labels"].ToString());
                    SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(Req.ResJson["messages"].ToString());
                    SystemVariable.ManualRecordId = Req.ResJson["manualrecordid"].ToString();

                }
            }
        }
        private void initControl()
        {
            #region ここから
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                webRequest.WebAPI = WebAPIDefine.G0001_Login;
                // If the request returns false, Cmb_Language gets no entries, and the
                // SelectedValue assignment below has nothing to match.
                if (webRequest.DoPostAsync(false, "").Result)
                {
                    Cmb_Language.setKubunList("LangList", webRequest.ResJson);
                }
            }
            // The null-coalescing fallback covers a first run, when no user ID has been saved yet.
            Txt_UserId.Text = Properties.Settings.Default.LastUserId ?? String.Empty;
            Txt_Password.Text = "";
            // This assignment must come after setKubunList, because SelectedValue can only select
            // an entry that is already in the list.
            Cmb_Language.SelectedValue = SystemVariable.ApplicationLanguage;
            #endregion
        }

        private void dmsComboAutoComplete1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shown fires after Load, so Txt_UserId already holds the restored ID when this check
        /// runs.
        /// </summary>
        private void G0001_Login_Shown(object sender, EventArgs e)
        {
            #region ここから
            try
            {
                if (!String.IsNullOrWhiteSpace(Txt_UserId.Text))
                {
                    Txt_Password.Focus();
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown through ShowException, not sent through DmsSendException
                // as in Load and Login.
                ShowException(ex);
            }
            #endregion
        }
    }
}

/*
 * Starts the desktop drawing-management client and decides which window it opens. Main sets the
 * language, icon and private data folder, then shows a splash screen and runs
 * InitializeApplicationAsync, which works out the server address, loops on a connection check,
 * downloads system settings, labels, messages and options into SystemVariable and SystemTables,
 * and stops startup for maintenance, a second instance or a major/minor version mismatch. Main
 * then reads credentials from the network-deployment activation URL query, signs in by password or
 * ticket, and falls back to the login dialog. After the license and access checks it runs either
 * the user screen or the main window. Initialization must come before authentication because it
 * sets SystemVariable.APIUrl and the message tables that later calls and dialogs read.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Deployment.Application;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Configuration;
using Stec.Common.Log;
using Newtonsoft.Json;
using DrawingManagement.Properties;
using DrawingManagement.Popup;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Window;
using DrawingManagement.Window;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

using System.Net.Http;

namespace DrawingManagement
{
    /// <summary>
    /// 図面管理システムのエントリーポイントクラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// サーバー通信時のプログラムID
        /// </summary>
        private const string StecControllerName = "Program";

        /// <summary>
        /// アプリケーションが終了処理をしているかを判定する。
        /// </summary>
        private static bool isApplicationExit = false;
        /// <summary>
        /// Win32 call that sets the explicit AppUserModelID the Windows taskbar uses to group and
        /// pin this process; it returns an HRESULT.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int SetCurrentProcessExplicitAppUserModelID(
            [MarshalAs(UnmanagedType.LPWStr)] string AppID);

        /// <summary>
        /// アプリのメインエントリーポイント
        /// </summary>
        [STAThread]
        static void Main() {
          // These four stay empty unless getUserIDAndPasswd finds the matching keys in the
          // activation URL query.
          string sUserId     = string.Empty;
          string sPasswd     = string.Empty;
          string sSystemDate = string.Empty;
          string sTicket     = string.Empty;
          DrawingManagement.Window.G0001_Login loginForm;
          // Result of the login dialog; it is only read when automatic authentication fails.
          DialogResult ret = DialogResult.None;

          // タスクバーでの表示名を決める。
          // ユーザーごとにタスクバーにアプリを固定されてしまうと
          // リモートアプリでコードが自動生成されたアプリよりも一番左に表示されてしまう。
          // （他のリモートアプリが自らアプリごとのIDを設定して表示順位が決まる。）
          int _ = SetCurrentProcessExplicitAppUserModelID("com.example.nazca5edm");
          // Both Application settings must be applied before the first form is created;
          // SetCompatibleTextRenderingDefault throws once a window exists, so they cannot move
          // below the splash screen.
          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault(false);
          try {
            // アプリケーションで使用する言語を設定
            string language = Settings.Default.AppLanguage;
            // A blank or whitespace-only setting is treated as unset, and the language falls back
            // to the Japanese code.
            if (!string.IsNullOrWhiteSpace(language)) {
              SystemVariable.ApplicationLanguage = language;
            } else {
              SystemVariable.ApplicationLanguage = "JPN";  // 設定ファイルで取得できない場合は日本語で起動する
            }

            // The icon is taken from the executable's own file, so it always matches the running
            // build.
            SystemVariable.ClientIcon = Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location);
            SystemVariable.ClientImage = DrawingManagement.Properties.Resources.nazca5edm1;
            // The handler is attached only for the startup and login phase and is removed again
            // before the main forms run.
            DMSMessageBox.Generic += Program_Generic;
            // Runs before the splash and initialization, so the folder exists before any later
            // step reads SystemVariable.PrivateDataFileFolder; a failure propagates to the catch
            // below.
            createPrivateDataFileFolder();
            StecLogger.Info("Start Program.Main");
            // Splashの表示
            var splash = new DrawingManagement.Popup.P0006_SplashScreen();
            splash.Show();

            // アプリケーション初期化処理
            bool initResult = InitializeApplicationAsync(splash).Result;
                // False means startup was stopped during initialization. The message, if any, was
                // already shown there, and the finally block still calls Application.Exit.
                if (!initResult) {
                    return;
                }

                splash?.UpdateProgress(50, "P0008");

                // The values are only filled when the app was network deployed and the activation
                // URL carried query parameters.
                getUserIDAndPasswd(ref sUserId, ref sPasswd, ref sTicket, ref sSystemDate);
                bool isAuthenticated = true;
                // A password takes precedence over a ticket. With neither a password nor a ticket,
                // isAuthenticated stays false and the login dialog opens.
                if (string.IsNullOrWhiteSpace(sPasswd)) {
                    // パスワード未設定の場合はチケット認証へ
                    isAuthenticated = false;
                    if (!string.IsNullOrWhiteSpace(sTicket)) {
                        isAuthenticated = UserInfo.GetInstance().AuthenticateTicket(sUserId, sTicket, sSystemDate, StecControllerName);
                    }
                } else {
                    // The password path passes the application language, while the ticket path
                    // passes the processing date taken from the URL.
                    isAuthenticated = UserInfo.GetInstance().Authenticate(sUserId, sPasswd, SystemVariable.ApplicationLanguage, StecControllerName);
                        if (isAuthenticated == true) {
                            // 一度でもログインに成功した場合は、ユーザー認証にログインチケットを使用する
                            DmsLoginTicket loginTicket = new DmsLoginTicket();
                            loginTicket.writeTicketInfo();
                        }
                }

                // ログイン出来なかった場合は、ログイン画面へ
                if (isAuthenticated == false) {
                  // The splash is hidden so the modal login dialog is not covered by it.
                  splash.Hide();

                  // The using block disposes the dialog right after it closes. Only Cancel ends
                  // startup; any other result goes on to the license check.
                  using (loginForm = new DrawingManagement.Window.G0001_Login()) {
                    ret = loginForm.ShowDialog();
                    if (ret == DialogResult.Cancel) {
                            return;
                    }
                  }
              } else {
                  // 最終ログインユーザを記録
                  Settings.Default.LastUserId = sUserId;
                  Settings.Default.Save();
              }

              // The splash comes back for the remaining checks. DoEvents lets it repaint, because
              // no message loop is running until Application.Run.
              splash.Show();
              Application.DoEvents();

            // Detaching here keeps the startup handler away from message boxes raised by the main
            // forms.
            DMSMessageBox.Generic -= Program_Generic;

          if (OptionSettings.IsLicenseManagement()) {
            // The user screen opens only when license management is on, CountCheck is false and
            // the signed-in user has AdminFlg; every other case goes to the main window.
            if (UserInfo.GetInstance().CountCheck == false && UserInfo.GetInstance().AdminFlg == true) {
              // ライセンス管理でライセンスオーバーかつ管理者の場合はユーザ画面へ
              if (UserInfo.GetInstance().checkAccessLevel(FormId.FID025U, SECURITY.Normal)) {
                // When checkAccessLevel returns true for the form, E0101 is shown with the label
                // text and Main returns without opening any form.
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.LabelId_ID000099));
                return;
              }
              splash.Hide();
              // Application.Run starts the message loop and blocks until this form closes; control
              // then falls through to the finally block.
              Application.Run(new DrawingManagement.Window.M0004_User());
            } else {
              //メインフォーム起動
              if (UserInfo.GetInstance().checkAccessLevel(FormId.FID002B, SECURITY.Normal)) {
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.LabelId_ID000099));
                return;
              }
              Application.Run(new DrawingManagement.Window.G0002_Main());
            }
          } else {
            //メインフォーム起動
            if (UserInfo.GetInstance().checkAccessLevel(FormId.FID002B, SECURITY.Normal)) {
              DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.LabelId_ID000099));
              return;
            }
            Application.Run(new DrawingManagement.Window.G0002_Main());
          }
      } catch (Exception ex) {
        //予期していないエラー
        DmsSendException.doAsyncShow(ex, StecControllerName);
      } finally {
        // Runs on every exit path, including the early returns and the exception path, so the
        // ApplicationExit handler always gets a chance to log.
        Application.Exit();
      }
    }

    /// <summary>
    /// アプリケーションの初期化処理
    /// </summary>
    private static async Task<bool> InitializeApplicationAsync(P0006_SplashScreen splash)
    {
      // Progress percentages and message ids feed the splash; the ?. calls let the method run when
      // no splash is passed.
      try {
        splash?.UpdateProgress(0, "P0001");
        splash?.UpdateProgress(5, "P0002");
        // The path of the roaming-and-local user.config is written to the log so a settings
        // problem can be traced to the file in use.
        string userConfigPath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
        StecLogger.Info($"user.config ファイルパス:{userConfigPath}");

        // ユーザー設定は認証処理を共有する内部システム側にて行っているため、
        // 外部システムではユーザー設定ファイルが正常にバージョンアップ出来ない
        // 共通項目の為、Upgradeしなくてもエラーにならない項目でワークを使用し、
        // Upgrade出来ているか判定する
        if (Settings.Default.IsUpgrade == false) {
          // バージョンの更新
          StecLogger.Info("user.config -------- Upgrade ------");
          // Settings.Upgrade copies values from the previous version's user settings. Setting and
          // saving IsUpgrade right after keeps this from running again on the next launch.
          Settings.Default.Upgrade();
          Settings.Default.IsUpgrade = true;
          Settings.Default.Save();
        }

        // Applicationにクライアント用プロシージャーを関連付け
        Application.ApplicationExit += new EventHandler(application_ApplicationExit);
        // All three handlers are registered before any form runs. ThreadException catches
        // exceptions on the UI message loop, and the domain UnhandledException handler catches the
        // rest; both log and exit.
        Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(application_ThreadExceptionHandler);
        // .NET Frameworkで処理されない例外をハンドルする
        Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(thread_UnhandledExceptionEventHandler);
        splash?.UpdateProgress(10, "P0003");

        // Systemテーブルの設定 Messages
        DataTable dtResMTSystem = new DataTable();
        // A one-row message table holding only E0127 is installed so the connection-failure
        // message can be shown before the server's full message table is downloaded, which
        // replaces it further down.
        dtResMTSystem.Columns.Add("MESSAGE");
        dtResMTSystem.Columns.Add("MESSAGE_ID");

        DataRow row = dtResMTSystem.NewRow();
        row["MESSAGE"] = "接続先設定が誤っています。入力内容をご確認ください。";
        row["MESSAGE_ID"] = "E0127";
        dtResMTSystem.Rows.Add(row);
        row = null;

          SystemTables.Messages = dtResMTSystem;
          dtResMTSystem = null;

        // クライアントの設定ファイルから取得
        // 前提 本来はClickOnceで公開してあるURL以外を引数に渡すとClickonceと異なるパスにあるアップデートサーバーの場所を取得してしまう
        string connServer = Properties.Settings.Default.WebAPI_Server;
        try {
          // This block only logs. CurrentDeployment throws when the app is not network deployed,
          // and ActivationUri is null when URL parameters are not passed; both cases are caught,
          // logged and startup continues.
          StecLogger.InfoFormat("user.config WebAPI_Server:" + connServer);
          StecLogger.InfoFormat(string.Format("IsNetworkDeployed:{0}", ApplicationDeployment.IsNetworkDeployed));
          StecLogger.InfoFormat(string.Format("ActivationUri:{0}", System.Deployment.Application.ApplicationDeployment.CurrentDeployment.ActivationUri.GetLeftPart(UriPartial.Path)));
          StecLogger.InfoFormat(string.Format("UpdateLocation:{0}", System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsoluteUri));
        } catch (Exception) {
          StecLogger.Fatal("ActivationUriがとれてないときは、Clickonceオプションの「URLパラメータをアプリケーションに渡す」をONにしているか確認!!");
        }

        // The server is taken from the activation URI only when no server is saved; a saved
        // setting always wins over the URI.
        if (connServer == null || connServer.Length == 0) {
          if (ApplicationDeployment.IsNetworkDeployed) {
            // Click OnceからのURLを取得
            ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
            string addr = ApplicationDeployment.CurrentDeployment.ActivationUri.AbsoluteUri;

            StecLogger.InfoFormat(string.Format("ActivationUri:{0}", System.Deployment.Application.ApplicationDeployment.CurrentDeployment.ActivationUri.GetLeftPart(UriPartial.Path)));
            StecLogger.InfoFormat(string.Format("UpdateLocation:{0}", System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsoluteUri));
            if (addr == null || addr.Length == 0) {
              // 未入力は工場出荷状態にしておく
              Properties.Settings.Default.WebAPI_Server = "";
            } else {
              try {
                // Example: an https activation URI on port 8443 gives WebAPI_SecureFlg true and
                // WebAPI_Server "host:8443". On the scheme's default port, Authority holds only
                // the host.
                Uri uri = new Uri(addr);

                if (uri.Scheme == Uri.UriSchemeHttps) {
                  Properties.Settings.Default.WebAPI_SecureFlg = true;
                } else {
                  Properties.Settings.Default.WebAPI_SecureFlg = false;
                }

                string strConnServer = uri.Authority;

                Properties.Settings.Default.WebAPI_Server = strConnServer;
                // Saving here means the next launch finds a server set and skips this branch.
                Settings.Default.Save();
                uri = null;
                strConnServer = null;
              } catch (Exception ex) {
                // An unparsable URI leaves the server empty without saving it, so the connection
                // check below runs against an empty host.
                StecLogger.Fatal("URL解析エラー", ex);
                // URL解析エラー
                // 不正なURLのため、工場出荷状態にしておく
                Properties.Settings.Default.WebAPI_Server = "";
              }
            }
            ad = null;
            addr = null;
          } else {
            StecLogger.InfoFormat(string.Format("ApplicationDeployment.IsNetworkDeployed == false"));
          }
        }

        splash?.UpdateProgress(15, "P0004");
        // The loop only ends with a successful check (break) or a cancelled settings dialog
        // (return false). A false result and an exception are handled the same way: E0127, then a
        // prefilled settings dialog whose values are saved before the loop checks again.
        while (true) {
          // 接続チェック
          StecLogger.Info("CheckConnect .......");
          StecLogger.Info(string.Format("WebAPI_Server={0}", Properties.Settings.Default.WebAPI_Server));
          StecLogger.Info(string.Format("WebAPI_SecureFlg={0}", Properties.Settings.Default.WebAPI_SecureFlg));

          // プロトコルを決める
          bool bConnFlg = Properties.Settings.Default.WebAPI_SecureFlg;
          string connHead = bConnFlg == true ? "https://" : "http://";
          string connAddress = connHead + Properties.Settings.Default.WebAPI_Server;
          SystemVariable.APIUrl = connAddress + "/" + SystemVariable.Context;
          StecLogger.Info("APIUrl=" + SystemVariable.APIUrl);

          try {
            using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), StecControllerName)) {
              req.WebAPI = WebAPIDefine.CHECK_CONNECT;
              req.PgId = StecControllerName;

              // The post runs on the thread pool, so continuations inside DoPostAsync do not need
              // the UI thread that the following .Result is blocking.
              var task = Task.Run(() => req.DoPostAsync(false, ""));

              if (task.Result == true) {
                StecLogger.Info("CheckConnect .......[OK]");
              } else {
                // 戻り結果が正しくない場合
                StecLogger.Info("CheckConnect .......[NG]");
                // E0127 resolves from the one-row bootstrap table, because the server's messages
                // have not been downloaded yet.
                DMSMessageBox.ShowMessage("E0127");
                // 接続先情報の設定
                ServerSettingWindow ssw = new ServerSettingWindow(false);
                ssw.ConnectUrl = Properties.Settings.Default.WebAPI_Server;
                ssw.SecureFlg = Properties.Settings.Default.WebAPI_SecureFlg;
                // TopMost keeps the settings dialog in front of the splash screen.
                ssw.TopMost = true;

                // Cancelling the dialog aborts initialization, and Main then exits.
                if (ssw.ShowDialog() == DialogResult.Cancel) {
                  StecLogger.Info("G0022 DialogResult.Cancel --> Application Exit");
                  return false;
                }
                // プロパティ設定値を更新
                Properties.Settings.Default.WebAPI_Server = ssw.ConnectUrl;
                Properties.Settings.Default.WebAPI_SecureFlg = ssw.SecureFlg;
                Settings.Default.Save();
                // 再度接続チェック
                continue;
              }
              task = null;
            }
          } catch (Exception ex) {
            // A network failure or any other exception during the check leads to the same re-entry
            // path as a negative result.
            StecLogger.Fatal("CheckConnect Exception", ex);

            DMSMessageBox.ShowMessage("E0127");
            // 接続先情報の設定
            ServerSettingWindow ssw = new ServerSettingWindow(false);
            ssw.ConnectUrl = Properties.Settings.Default.WebAPI_Server;
            ssw.SecureFlg = Properties.Settings.Default.WebAPI_SecureFlg;
            ssw.TopMost = true;

            if (ssw.ShowDialog() == DialogResult.Cancel) {
              StecLogger.Info("G0022 DialogResult.Cancel --> Application Exit");
              return false;
            }
            // プロパティ設定値を更新
            Properties.Settings.Default.WebAPI_Server = ssw.ConnectUrl;
            Properties.Settings.Default.WebAPI_SecureFlg = ssw.SecureFlg;
            Settings.Default.Save();
            // 再度接続チェック
            continue;
          }
          // Reached only after a successful check.
          break;
        }

        // 本来HTTP/1.1による持続的な接続の既定の最大値は2です。
        ServicePointManager.DefaultConnectionLimit = 2;

        // システム設定項目
        int _httpTimeout = 0;
        // Zero means no server value, and the client's own timeout and transfer size are left
        // unchanged.
        int _httpFileSize = 0;
        string _clientVersion = "0.0.0.0";
        string _systemVer = "";

        // クライアントバージョンチェック
        Assembly asmPms = Assembly.GetExecutingAssembly();
        AssemblyName clientName = asmPms.GetName();
        // Both versions are stored in four-part dotted form; SystemVersion is "local" when not
        // network deployed.
        SystemVariable.ClientVersion = versionStr(clientName.Version);
        SystemVariable.SystemVersion = getClickonceVersion();

        // リモート接続
        splash?.UpdateProgress(20, "P0005");
        // The options download returns false without a message on failure, and Main then exits.
        using (DmsWebRequest req = new DmsWebRequest(UserInfo.GetInstance(), StecControllerName)) {
          req.WebAPI = WebAPIDefine.DOWNLOAD_OPTIONS;
          req.PgId = StecControllerName;

          var task = Task.Run(() => req.DoPostAsync(false, ""));

          // Each key is read without a null check. A missing key makes the JSON indexer return
          // null and the following ToString throw, and that exception is rethrown to Main's catch.
          if (task.Result == true) {
            splash?.UpdateProgress(30, "P0005");
            // 取得できた場合
            // セキュリティレベル
            SystemVariable.SecurityLv = req.ResJson["systems"][TBM_SYSTEM.SECURITY.ToString()].ToString();
            // ワークフロー管理
            SystemVariable.WorkflowFlg = req.ResJson["systems"][TBM_SYSTEM.WORKFLOW.ToString()].ToString();
            // メンテナンス
            SystemVariable.MaintenanceFlg = req.ResJson["systems"][TBM_SYSTEM.MAINTENANCE.ToString()].ToString();
            // システムモード
            SystemVariable.SystemMode = req.ResJson["systems"][TBM_SYSTEM.SYSTEM_MODE.ToString()].ToString();

            // The LIMITED_THUMBNAIL_DISPLAY_COUNT entry wins when the server sends it, and
            // THUMBNAIL_DISPLAY_LIMIT_COUNT is only the fallback. The int cast throws on a
            // non-numeric value.
            if (req.ResJson["systems"][TBM_SYSTEM.LIMITED_THUMBNAIL_DISPLAY_COUNT.ToString()] == null) {
              // サムネイル表示制限数
              SystemVariable.ThumbnailDisplayLimitCount = (int)req.ResJson["systems"][TBM_SYSTEM.THUMBNAIL_DISPLAY_LIMIT_COUNT.ToString()];
            } else {
              // 100図面欄サムネイル表示制限数
              SystemVariable.ThumbnailDisplayLimitCount = (int)req.ResJson["systems"][TBM_SYSTEM.LIMITED_THUMBNAIL_DISPLAY_COUNT.ToString()];
            }

            // システム名
            DrawingManagementCommon.Properties.Settings.Default.SystemTitle = req.ResJson["systemname"].ToString();

            // Labelテーブルの設定
            SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(req.ResJson["labels"].ToString());

            // Messageテーブルの設定
            SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(req.ResJson["messages"].ToString());

            // オプション制御テーブルの設定
            SystemTables.Options = JsonConvert.DeserializeObject<DataTable>(req.ResJson["options"].ToString());

            // オプション設定を領域に保持
            OptionSettings.outSettings();

            // タイムアウト時間
            _httpTimeout = int.Parse(req.ResJson["httptimeout"].ToString());
            // int.Parse throws on an empty or non-numeric value, unlike the TryParse used for the
            // approval interval.
            _httpFileSize = int.Parse(req.ResJson["httpfilesize"].ToString());

            // 最新版のアプリケーションバージョン指定
            _clientVersion = req.ResJson["clientversion"].ToString();

            // 共通クライアント情報保持
            SystemVariable.ManualRecordId = req.ResJson["manualrecordid"].ToString();

            // テスト環境設定
            SystemVariable.TestEnvironmentFlg = req.ResJson["testenvFlg"].ToString();
            SystemVariable.TestEnvironmentColorCode = req.ResJson["testenvColor"].ToString();

            // 承認依頼一覧更新間隔
            // valueに値が入ってない場合は0を設定する
            int approvalRequestUpdateInterval = 0;
            // Example: "30" gives 30, while "" or "abc" makes TryParse fail and leaves 0.
            var actualApprovalRequestUpdateInterval = req.ResJson["approvalRequestUpdateInterval"].ToString();
            int.TryParse(actualApprovalRequestUpdateInterval, out approvalRequestUpdateInterval);
            SystemVariable.ApprovalRequestUpdateInterval = approvalRequestUpdateInterval;

            // バージョン
            _systemVer = req.ResJson["systems"]["VERSION"]?.ToString();

            // thumbnailAuthorize
            var listThumbnailAuthorize = req.ResJson["thumbnailcertification"];
            // These credentials are used below for Digest authentication on thumbnail requests.
            SystemVariable.ThumbnailUserId = listThumbnailAuthorize["USERID"].ToString();
            SystemVariable.ThumbnailPassword = listThumbnailAuthorize["PASSWORD"].ToString();
          } else {
            return false;
          }
          task = null;
        }

        SystemVariable.ThumbnailUri = (Properties.Settings.Default.WebAPI_SecureFlg == true ? "https://" : "http://") + Properties.Settings.Default.WebAPI_Server + "/img/";

        //認証ユーザの設定
        CredentialCache cc = new CredentialCache();
        // The Digest credentials are registered for the thumbnail URI prefix only, so other hosts
        // do not receive them.
        cc.Add(new Uri(SystemVariable.ThumbnailUri), "Digest", new NetworkCredential(SystemVariable.ThumbnailUserId, SystemVariable.ThumbnailPassword));

        // One shared HttpClient carries the credential cache for all thumbnail downloads.
        SystemVariable.ThumbnailClient = new HttpClient(new WebRequestHandler() { Credentials = cc });

        // Only positive server values override the shared HTTP client's timeout and file transfer
        // size.
        if (0 < _httpTimeout) {
          DmsHttpClient.GetInstance().setTimeout(_httpTimeout);
        }
        if (0 < _httpFileSize) {
          DmsHttpClient.GetInstance().FileTransSize = _httpFileSize;
        }

        splash?.UpdateProgress(40, "P0007");
        // The maintenance flag is compared with the exact string "1"; any other value lets startup
        // continue.
        if (SystemVariable.MaintenanceFlg.Equals("1")) {
          //メンテナンス中
          DMSMessageBox.ShowMessage("C0016");
          return false;
        }

        // 多重起動チェック
        if (getPrevInstance()) {
          // 多重起動
          DMSMessageBox.ShowMessage("C0012");
          // getPrevInstance also returns true after showing C0011 when the process name setting is
          // missing or does not match, so C0012 follows that message as well.
          return false;
        }

        //自分のバージョンとサーバから取得したバージョンの差を確認
        bool diffVersion = CheckVersionDiff(clientName.Version, _systemVer);

        // A mismatch shows E0130 with the assembly title and the server's version string.
        if (!diffVersion) {
            AssemblyTitleAttribute title =
                (AssemblyTitleAttribute)Attribute.GetCustomAttribute(asmPms, typeof(AssemblyTitleAttribute));
            DMSMessageBox.ShowMessage("E0130", title.Title, _systemVer);
            return false;
        }

        // 正常にアプリケーション初期化が出来た事を返却(true)
        return true;
      } catch (Exception) {
        // 想定してない例外
        throw;
      }
    }


    /// <summary>
    /// サーバから取得したバージョンとクライアントの差を確認する。
    /// </summary>
    /// <param name="clientVersion">クライアントのバージョン</param>
    /// <param name="serverVersion">サーバ側のバージョン</param>
    /// <returns>true メジャー・マイナーバージョンが一致 / false 不一致</returns>
    static bool CheckVersionDiff(Version clientVersion, string serverVersion)
    {
        // Example: server "3.2.7" with client 3.2.x.x gives true. "3.1" against client 3.2 gives
        // false. An empty string or a single part like "3" gives true. "3.x" throws in int.Parse,
        // is logged and gives false. Build and revision are never compared.
        try
        {
            if (string.IsNullOrWhiteSpace(serverVersion)) return true;
            string[] serverVSplit = serverVersion.Split('.');
            
            if (serverVSplit.Length < 2) return true;

            //メジャーバージョン
            int majorVer = int.Parse(serverVSplit[0]);
            //マイナーバージョン
            int minorVer = int.Parse(serverVSplit[1]);

            if (!(clientVersion.Major == majorVer))
            {
                return false;
            }

            if (!(clientVersion.Minor == minorVer))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            StecLogger.Fatal(ex);
            return false;
        }


        return true;
    }
      /// <summary>
      /// アプリケーションのバージョンがサーバー設定のバージョン以上かを判定する。
      /// </summary>
      /// <param name="version">サーバーに保存してあるバージョン</param>
      /// <returns>判定結果</returns>
      private static Boolean checkVersion(String version) {
        Boolean retVal = false;

    Assembly asm = Assembly.GetExecutingAssembly();
    AssemblyName asmName = asm.GetName();

        StecLogger.InfoFormat("check version");
        StecLogger.InfoFormat("-----------------------------------------------------");
        StecLogger.InfoFormat("{0} version {1}", asmName.Name, asmName.Version);
        StecLogger.InfoFormat("web setting version {0}", version);
        StecLogger.InfoFormat("-----------------------------------------------------");

    // The pattern needs four dot-separated parts of 0 or up to five digits without a leading zero,
    // but it is anchored only at the start. Trailing text therefore passes the regex and then
    // fails in int.Parse, which the catch turns into false.
    string pattern = @"^([1-9]\d{0,4}|0)(\.(([1-9]\d{0,4})|0)){3}";
    bool chk = Regex.IsMatch(version, pattern);
        if (chk) {
          try {
            string[] strVersion = version.Split('.');
                int[] intVerson = strVersion.Select(str => int.Parse(str)).ToArray();
                if (asmName.Version.Major >= intVerson[0] &&
                    asmName.Version.Minor >= intVerson[1] &&
                    asmName.Version.Build >= intVerson[2] &&
                    asmName.Version.Revision >= intVerson[3]) {
                    retVal = true;
                }
          } catch (Exception ex) {
                StecLogger.Fatal(ex);
            }
        }

    // アプリケーションバージョンチェックエラー処理
    if (retVal == false) {
      // エラーメッセージ出力
      DMSMessageBox.ShowMessage("C0013", asmName.Version.ToString(), version);
    }

    return retVal;
  }

    /// <summary>
    /// サーバーからの取得結果書き込み
    /// </summary>
    /// <param name="res">接続結果</param>
  private static void getResult(JObject res) {
    // Replaces the label and message tables from the given response and writes the response and
    // its labels to the debug log.
    StecLogger.Debug(res);

    // Labelテーブルの設定
    SystemTables.Labels = JsonConvert.DeserializeObject<DataTable>(res["labels"].ToString());

    // Messageテーブルの設定
    SystemTables.Messages = JsonConvert.DeserializeObject<DataTable>(res["messages"].ToString());

    StecLogger.Debug(res["labels"]);
  }

    /// <summary>
    /// アプリケーション固有フォルダの作成
    /// </summary>
    private static void createPrivateDataFileFolder() {
      // The folder is LocalApplicationData, then the company name, then the product name, taken
      // from the assembly attributes. Any failure is rethrown to Main's catch.
      try {
        // アプリケーションデータ用のデータフォルダを設定
        SystemVariable.PrivateDataFileFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            Application.CompanyName,
            Application.ProductName);

        if (Directory.Exists(SystemVariable.PrivateDataFileFolder) == false) {
          // 存在しない場合は、新しく作成する
          Directory.CreateDirectory(SystemVariable.PrivateDataFileFolder);
        }
      } catch {
        throw;
      }
    }

    /// <summary>
    /// 文言管理内で定義されたメッセージが表示される前に発生するイベントの動作
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">DMSイベント引数</param>
    private static void Program_Generic(object sender, DmsGenericEventArgs e) {
  }

  /// <summary>
  /// 予期しないエラーハンドラ
  /// </summary>
  /// <param name="sender">イベント発生オブジェクト</param>
  /// <param name="e">エラーイベント引数</param>
  private static void application_ThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e) {
    // The finally block logs and calls Application.Exit even when showing the exception fails, so
    // any UI-thread exception ends the application.
    try {
      StecLogger.Fatal("ThreadExceptionEvent Start");

      DMSMessageBox.ShowMessage(e.Exception);
    } finally {
            StecLogger.Fatal("ThreadExceptionEvent 発生によりアプリケーションを強制終了しました。");
            StecLogger.Fatal("ThreadExceptionEvent end");

            Application.Exit();
    }
  }

  /// <summary>
  /// .NET Frameworkで処理されない例外をハンドルするハンドラー
  /// </summary>
  /// <param name="sender">送信者</param>
  /// <param name="e">イベント情報</param>
  private static void thread_UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e) {
    try {
            StecLogger.Fatal("UnhandledExceptionEvent Start");

      // The exception object is cast directly before it is shown; as with the UI-thread handler,
      // the finally block always logs and exits.
      Exception ex = (Exception)e.ExceptionObject;
      DMSMessageBox.ShowMessage(ex);
    } finally {
            StecLogger.Fatal("UnhandledExceptionEvent 発生によりアプリケーションを強制終了しました。");
            StecLogger.Fatal("UnhandledExceptionEvent End");

            Application.Exit();
    }
  }

        /// <summary>
        /// アプリケーション終了時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private static void application_ApplicationExit(object sender, EventArgs e)
        {
            // isApplicationExit makes the banners log only once. The first call logs the start and
            // end lines and sets the flag, and later calls return at once, which also skips the
            // end line in finally.
            try {
                if (isApplicationExit) return;
                StecLogger.Info("***********************************************************************");
                StecLogger.Info("application_ApplicationExit：アプリケーションの終了処理を開始します。");

            } catch (Exception ex) {
                // 想定していないエラー
                StecLogger.Fatal(ex);
            } finally {
                if (!isApplicationExit) {
                    StecLogger.Info("application_ApplicationExit:アプリケーションが終了しました。");
                    StecLogger.Info("***********************************************************************");
                }
                isApplicationExit = true;
            }
        }

        /// <summary>
        /// ClickOnceでの実行かどうかを判定する
        /// </summary>
        /// <returns>True:clickonce / False:それ以外</returns>
    private static Boolean isExecuteClickOnce() {
      // Returns true when a debugger is attached or the app is network deployed; false only when
      // neither holds.
      Boolean retVal = true;

      try {
                if (!Debugger.IsAttached && !ApplicationDeployment.IsNetworkDeployed) {
                    retVal = false;
        }
      } catch {
        // ApplicationDeployment.IsNetworkDeployedのエラー対策
        throw;
      }

      return retVal;
    }


        /// <summary>
        /// 多重起動されているかを判定する
        /// </summary>
        /// <param name="checkFullPath">フルパスで判定するか</param>
        /// <returns>判定結果</returns>
        public static bool getPrevInstance(bool checkFullPath = true)
        {
            // Returns true when an older process with the configured base name runs in the same
            // session, and also after showing C0011 for a missing or mismatched name setting.
            // Exceptions are rethrown.
            bool retVal = false;
            String[] strBaseProcessName = null;
            IEnumerable<Process> queryProcess = null;
            Process thisProcess;
            try
            {
                // Only the first value of BaseProcessName is used.
                strBaseProcessName = ConfigurationManager.AppSettings.GetValues("BaseProcessName");
                if (strBaseProcessName == null)
                {
                    //エラー
                    DMSMessageBox.ShowMessage("C0011");
                    return true;
                }

                thisProcess = Process.GetCurrentProcess();

                // The name check is skipped when the process name contains "vshost".
                if (thisProcess.ProcessName.IndexOf("vshost") == -1)
                {
                    if (!thisProcess.ProcessName.Equals(strBaseProcessName[0]))
                    {
                        //エラー
                        DMSMessageBox.ShowMessage("C0011");
                        return true;
                    }
                }

                // The query is deferred and enumerated by the foreach below. Processes in other
                // Windows sessions, such as other users on the same server, are never counted.
                queryProcess = from p in Process.GetProcessesByName(strBaseProcessName[0]).AsEnumerable()
                               where p.ProcessName.Equals(strBaseProcessName[0]) && p.ProcessName.IndexOf("vshost") == -1
                                     && p.SessionId == thisProcess.SessionId
                               select p;

                StecLogger.InfoFormat("starting process");
                StecLogger.InfoFormat("-----------------------------------------------------");
                StecLogger.InfoFormat("  process name    = {0}", thisProcess.ProcessName);
                StecLogger.InfoFormat("  file name       = {0}", thisProcess.MainModule.FileName);
                StecLogger.InfoFormat("  module name     = {0}", thisProcess.MainModule.ModuleName);
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
                    StecLogger.InfoFormat("  click once ver. = {0}", ad.CurrentVersion.ToString());
                }
                StecLogger.InfoFormat("-----------------------------------------------------");

                // 現在起動中のプロセスのうち、自分自身ではないもので
                // 起動日付が現在プロセスよりも古いものを探す
                foreach (Process p in queryProcess)
                {
                    // 自分自身を除く
                    if (p.Id == thisProcess.Id) continue;

                    // 現在プロセスよりも新しいものは除く
                    if (DateTime.Compare(p.StartTime, thisProcess.StartTime) > 0) continue;
                    // Equal start times count as older, because only strictly newer processes are
                    // skipped. Example: A starts before B in one session, so B finds A and returns
                    // true, while A skips B as newer.
                    StecLogger.Info("過去に起動されたプロセス有り");

                    StecLogger.InfoFormat("executing process");
                    StecLogger.InfoFormat("-----------------------------------------------------");
                    StecLogger.InfoFormat("  process name  = {0}", p.ProcessName);
                    StecLogger.InfoFormat("  file name     = {0}", p.MainModule.FileName);
                    StecLogger.InfoFormat("  module name   = {0}", p.MainModule.ModuleName);
                    StecLogger.InfoFormat("-----------------------------------------------------");

                    //条件に適合するプロセスがあるならtrueを入れてbreak;
                    StecLogger.Info("条件一致：Trueを設定");
                    retVal = true;
                    break;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retVal;
        }

        /// <summary>
        /// ClickOnceでの起動時の引数でIDとPassWordを取得
        /// </summary>
        /// <param name="a_strUSERID">USERID</param>
        /// <param name="a_strPWD">パスワード</param>
        /// <param name="a_strTICKET">ログインチケット</param>
        /// <param name="a_strSHORIDATE">処理日付</param>
    private static void getUserIDAndPasswd(ref string a_strUSERID, ref string a_strPWD, ref string a_strTICKET, ref string a_strSHORIDATE) {
      // Key names must match exactly and are compared case-sensitively. A key given twice returns
      // its values joined by a comma, so UserID=a&UserID=b gives "a,b".
      NameValueCollection objNameValue = new NameValueCollection();

      try {
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed) {
                    // ActivationUri is null when URL parameters are not passed; the resulting
                    // NullReferenceException is logged below and all four values stay unchanged.
                    String sAddress = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.ActivationUri.Query;
                    // ParseQueryString URL-decodes the values before they are copied out.
                    objNameValue = System.Web.HttpUtility.ParseQueryString(sAddress);

                    //キー取得
                    foreach (string strKey in objNameValue.AllKeys) {
                        if (strKey.Equals("UserID")) {
                            a_strUSERID = objNameValue.Get(strKey);
                        }

                        if (strKey.Equals("PassWd")) {
                            a_strPWD = objNameValue.Get(strKey);
                        }

                        if (strKey.Equals("Ticket")) {
                            a_strTICKET = objNameValue.Get(strKey);
                        }

                        if (strKey.Equals("Date")) {
                            a_strSHORIDATE = objNameValue.Get(strKey);
                        }
                    }
                }
        } catch (NullReferenceException ex) {
                // ローカルデバック起動の為、nullになるのを判定
                StecLogger.Log(ex);
            } catch {
        throw;
      }
    }



        /// <summary>
        /// アプリケーションのバージョン取得(設定ではなく、プロバイダから取得)
        /// </summary>
        /// <returns>アプリケーションのバージョン</returns>
    private static string getClickonceVersion() {
      // Returns "local" when not network deployed; otherwise it returns the deployment's version
      // as a four-part string.
      if (ApplicationDeployment.IsNetworkDeployed == false) { return "local"; }
      Version ver = ApplicationDeployment.CurrentDeployment.CurrentVersion;
      return versionStr(ver);
    }

        /// <summary>
        /// バージョンを文字に変換
        /// </summary>
        /// <param name="version">バージョン引数</param>
        /// <returns>文字変換したバージョン</returns>
    private static string versionStr(Version version) {
      return version.Major.ToString() + "." + version.Minor.ToString() + "." + version.Build.ToString() + "." + version.Revision.ToString();
    }
  }
}

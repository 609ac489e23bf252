/*
 * Wraps application licensing behind static calls. Init or SetServer point the licensing manager
 * at a server, read from the licenseserverSettings section or passed in. Login takes a license
 * through the Nazca5Protect singleton, Check revalidates the session and reacquires the license
 * when the status is nonzero, and Logout releases it. A server address equal to "-NoLic" sets a
 * shared static flag that makes Login, Logout and Check report success without contacting the
 * manager, so Init or SetServer must run first for that setting to apply. Failures are logged,
 * then either shown through DMSMessageBox or raised as exceptions when display is off.
 */
using System;

using Stec.Common.Log;
using DrawingManagementCommon;
using DrawingManagementCommon.Message;

namespace DrawingManagement
{
    /// <summary>
    /// ライセンス情報
    /// </summary>
    public class LicenseData
    {
        /// <summary>ライセンスチェック用</summary>
        private static bool checkOff = false;
        /// <summary>
        /// ライセンス名
        /// </summary>
        private const string LICENSE_NAME = "N5EDMLite";
        /// <summary>
        /// アプリケーション名
        /// </summary>
        private const string APP_NAME = "N5EDM";
        /// <summary>
        /// ライセンスなしの設定値
        /// </summary>
        private const string NO_LICENSE = "-NoLic";
        /// <summary>
        /// ライセンス用設定ファイル識別名
        /// </summary>
        private const string CONFIG_SECTION = "licenseserverSettings";
        /// <summary>
        /// ライセンス用設定ファイル識別名(アドレス)
        /// </summary>
        private const string CONFIG_ADDRESS = "ManagerAddress";
        /// <summary>
        /// ライセンス用設定ファイル識別名(ポート番号)
        /// </summary>
        private const string CONFIG_NUMBER = "PortNumber";

        /// <summary>
        /// アプリケーションバージョン
        /// </summary>
        public static string AppVersion { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private LicenseData()
        {
            // AppVersion is the feature version that Login and Check pass to StartupCheck; a null
            // or unparsable value makes StartupCheck fail with status 1.
            AppVersion = "1.0.0.0";
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <returns></returns>
        public static bool Init()
        {
            // Stays null if the section or the key is missing, because the lookup error is
            // swallowed below, which leads to the C0020 message.
            string licenceServer = null;

            try
            {
                System.Collections.Specialized.NameValueCollection section =
                    (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationManager.GetSection(CONFIG_SECTION);

                licenceServer = section[CONFIG_ADDRESS];
            }
            catch (System.Exception)
            {
            }

            // A missing or empty address shows C0020 and returns false; no default server is
            // assumed.
            if (string.IsNullOrEmpty(licenceServer))
            {
                DMSMessageBox.ShowMessage("C0020");
                return false;
            }
            else
            {
                // Only an exact match on "-NoLic" sets checkOff, and nothing in this class clears
                // it again, so later license calls stay disabled.
                if (licenceServer == NO_LICENSE)
                {
                    checkOff = true;
                    return true;
                }

                // 5093 is kept when PortNumber is absent or not an integer, because the parse
                // error is swallowed; a value of "abc" leaves the port at 5093.
                int portNumber = 5093;
                try
                {
                    System.Collections.Specialized.NameValueCollection section =
                        (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationManager.GetSection(CONFIG_SECTION);

                    string strNumber = section[CONFIG_NUMBER];
                    portNumber = int.Parse(strNumber);
                }
                catch (System.Exception)
                {
                }

                StecLogger.Info(string.Format("ライセンス管理初期化開始 :{0}:{1}", licenceServer, portNumber));

                // Exceptions from Initialize are not caught in this method and reach the caller of
                // Init, so the success log below runs only when initialization returns normally.
                gs.licensing.LicensingManager.Instance.Initialize(licenceServer, portNumber); // 検証パス

                StecLogger.Info(string.Format("ライセンス管理初期化成功 :{0}:{1}", licenceServer, portNumber));

                return true;
            }
        }

        /// <summary>
        /// Same setup as Init but with the address and port supplied by the caller; "-NoLic" sets
        /// checkOff instead of initializing, and a LicensingException yields false instead of
        /// propagating.
        /// </summary>
        public static bool SetServer(string licenceServer, int portNumber)
        {
            StecLogger.Info(string.Format("ライセンス管理初期化開始 :{0}:{1}", licenceServer, portNumber));

            try
            {
                if (licenceServer == NO_LICENSE)
                {
                    checkOff = true;
                }
                else
                {
                    gs.licensing.LicensingManager.Instance.Initialize(licenceServer, portNumber); // 検証パス
                }

                StecLogger.Info(string.Format("ライセンス管理初期化成功 :{0}:{1}", licenceServer, portNumber));

                return true;
            }
            catch (gs.licensing.LicensingException ex)
            {
                StecLogger.Info("ライセンス取得エラー", ex);

                // Only status 220003 is shown to the user; any other licensing status is logged
                // and reported solely through the false return.
                if (ex.Status == 220003)
                {
                    DMSMessageBox.ShowMessage("C0032", LICENSE_NAME, AppVersion, ex.Status, ex.Message);
                }

                StecLogger.Info(string.Format("ライセンス管理初期化失敗 :{0}:{1}", licenceServer, portNumber));

                return false;
            }
        }

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string ErrorMessage(int status)
        {
            // Any status not listed returns null, so callers may pass a null text into their C0021
            // or C0022 messages; a listed status resolves through DmsMessage, for example 214104
            // gives the text of C0030.
            string messageId = null;
            switch (status)
            {
                case 210003:
                    messageId = "C0023";
                    break;
                case 210005:
                    messageId = "C0024";
                    break;
                case 210006:
                    messageId = "C0025";
                    break;
                case 210018:
                    messageId = "C0026";
                    break;
                case 210026:
                    messageId = "C0027";
                    break;
                case 210037:
                    messageId = "C0028";
                    break;
                case 214102:
                    messageId = "C0029";
                    break;
                case 214104:
                    messageId = "C0030";
                    break;
                case 214109:
                    messageId = "C0031";
                    break;
                default:
                    return null;
            }

            string message = DmsMessage.GetMessageWithId(messageId);

            return message;
        }

        /// <summary>
        /// ライセンス作成および有効性チェック
        /// </summary>
        /// <param name="show">画面表示を行うか</param>
        /// <returns>ライセンス情報</returns>
        public static int Login(bool show)
        {
            if (checkOff) return 0;

            StecLogger.Info(string.Format("ライセンス取得開始:{0} {1}", LICENSE_NAME, AppVersion));

            Nazca5Protect nazca5 = Nazca5Protect.Instance();

            // StartupCheck stores LastStatusCode and LastMessage on the singleton, and the failure
            // branch reads both for the description lookup and the displayed message.
            bool isOK = nazca5.StartupCheck(LICENSE_NAME, AppVersion, APP_NAME, show);

            if (isOK)
            {
                StecLogger.Info("ライセンス取得成功");

                return 0;
            }
            else
            {
                StecLogger.Info("ライセンス取得エラー");

                string message = ErrorMessage(nazca5.LastStatusCode);

                // With show set, the failure is displayed and the singleton's status is returned,
                // for example -1 when no feature was new enough to try; without show, the same
                // C0021 text is thrown as a plain Exception.
                if (show)
                {
                    DMSMessageBox.ShowMessage("C0021", LICENSE_NAME, AppVersion, nazca5.LastStatusCode, message, nazca5.LastMessage);

                    return nazca5.LastStatusCode;
                }
                else
                {
                    string detailMessage = DmsMessage.GetMessageWithId(
                        "C0021", LICENSE_NAME, AppVersion, nazca5.LastStatusCode, message, nazca5.LastMessage);

                    throw new Exception(detailMessage);
                }
            }
        }

        /// <summary>
        /// ライセンス解放
        /// </summary>
        /// <param name="show">画面表示を行うか</param>
        /// <returns>0:正常 それ以外:ライセンスエラー</returns>
        public static int Logout(bool show)
        {
            if (checkOff) return 0;

            try
            {
                StecLogger.Info("ライセンス解放開始");

                // Release ends the licensee obtained by the last successful StartupCheck, if there
                // is one.
                Nazca5Protect.Instance().Release(LICENSE_NAME);

                StecLogger.Info("ライセンス解放成功");

                return 0;
            }
            catch (gs.licensing.LicensingException ex)
            {
                StecLogger.Info("ライセンス解放エラー", ex);

                string message = ErrorMessage(ex.Status);

                // As in Login, show decides between displaying C0022 and returning the status, or
                // rethrowing the exception to the caller.
                if (show)
                {
                    DMSMessageBox.ShowMessage("C0022", LICENSE_NAME, AppVersion, ex.Status, message, ex.Message);

                    return ex.Status;
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// ライセンスのチェック
        /// </summary>
        public static bool Check(bool show = true)
        {
            if (checkOff) return true;

            var info = Nazca5Protect.Instance();

            // GetLastError reports the session status for the licensee id saved by StartupCheck; 0
            // counts as healthy, and any other value, including -3 for an unexpected client error,
            // leads to reacquisition.
            var session = info.GetLastError();

            if (session == 0)
            {
                return true;
            }

            StecLogger.Info(string.Format("ライセンスセッションエラー:{0}", session));

            // Release errors are ignored so that a broken session does not block the new login
            // attempt that follows.
            try
            {
                info.Release(LICENSE_NAME);
            }
            catch (Exception)
            {
            }

            // Reacquires without showing errors; on success the singleton's licensee and id are
            // replaced for later checks.
            var ret = info.StartupCheck(LICENSE_NAME, AppVersion, APP_NAME, false);

            return ret;
        }
    }
}

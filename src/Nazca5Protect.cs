/*
 * Acquires and releases a named license feature through the licensing manager and keeps the result
 * on one lazily created shared instance. StartupCheck parses the application version with
 * CheckVersion, asks the manager for every version of the feature, skips those older than the
 * application version, and logs into the first remaining one that succeeds, storing the licensee,
 * its id and its version. LastStatusCode and LastMessage hold the outcome of the most recent
 * StartupCheck for callers to read afterwards. GetLastError and Release act on the licensee
 * recorded by the last successful StartupCheck.
 */
using System;
using System.Collections.Generic;
using gs.licensing;
using gs.licensing.data;

namespace DrawingManagement
{
    /// <summary>
    /// Nazca5拡張ライセンス管理クラス
    /// </summary>
    class Nazca5Protect
    {

        /// <summary>エラーフィーチャ構造体</summary>
        public struct ErrorFeature
        {
            /// <summary>フィーチャメジャーバージョン</summary>
            public int iMajorVer;
            /// <summary>フィーチャマイナーバージョン</summary>
            public int iMinorVer;
            /// <summary>エラーコード</summary>
            public int iErrCode;
            /// <summary>エラーフィーチャのステータスコード</summary>
            public string cStatusCode;
        }

        /// <summary>詳細エラー構造体</summary>
        public struct ErrorInfo
        {
            /// <summary>フィーチャ名</summary>
            public string cFeatureName;
            /// <summary>フィーチャ失敗メッセージ</summary>
            public string cPFMsg;
            /// <summary>アプリケーションのバージョン</summary>
            public string cAppVer;
            /// <summary>エラーメソッド</summary>
            public string cErrMethod;
        }

        /// <summary>License server connection error</summary>
        private const string ERR_PROC_LOGIN = "Login";
        /// <summary>Get feature info error</summary>
        private const string ERR_PROC_GETINFO = "GetFeatureInfos";
        /// <summary>Feature logout error</summary>
        private const string ERR_PROC_LOGOUT = "Logout";

        /// <summary>唯一のインスタンス</summary>
        private static Nazca5Protect s_instance;
        /// <summary>フィーチャ</summary>
        private Licensee m_startupLicensee;
        /// <summary>アプリケーション名</summary>
        private string m_appName;
        /// <summary>アプリケーションバージョン</summary>
        private string m_appVersion;

        /// <summary>
        /// インスタンスの取得
        /// </summary>
        /// <returns>インスタンス</returns>
        public static Nazca5Protect Instance()
        {
            // Created on first use and reused afterwards, so status values and the logged-in
            // licensee persist between calls from LicenseData.
            if (s_instance == null)
            {
                s_instance = new Nazca5Protect();
            }
            return s_instance;
        }

        /// <summary>直近の結果ステータスコード</summary>
        public int LastStatusCode { get; set; }
        /// <summary>直近の結果メッセージ</summary>
        public string LastMessage { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Nazca5Protect()
        {
            // Status starts at 0 and the message starts empty until the first StartupCheck.
            LastStatusCode = 0;
            LastMessage = "";
        }

        /// <summary>
        /// バージョンチェック
        /// </summary>
        /// <param name="version">バージョン</param>
        /// <param name="major">メジャーバージョン</param>
        /// <param name="minor">マイナーバージョン</param>
        /// <param name="patch">パッチバージョン</param>
        /// <param name="build">ビルドバージョン</param>
        /// <returns>正常な値であればtrue 異常値であればfalse</returns>
        static bool CheckVersion(string version, ref int major, ref int minor, ref int patch, ref int build)
        {
            // Fills up to four parts from a dotted string and uses 9999 for any part not given.
            // For example, "1.2" yields 1, 2, 9999, 9999, and "None" yields 9999 for all four.
            if (String.IsNullOrEmpty(version)) return false;

            if (version.CompareTo("None") == 0)
            {
                major = 9999;
                minor = 9999;
                patch = 9999;
                build = 9999;
                return true;
            }

            int ret;
            int pos = version.IndexOf(".");

            // Without a dot the whole string is the major part. If that is not an integer, major
            // keeps the caller's value and the call still returns true, so "abc" leaves major
            // unchanged and sets the other parts to 9999.
            if (pos == -1)
            {
                try
                {
                    ret = int.Parse(version);
                    major = ret;
                }
                catch (System.Exception) { }

                minor = 9999;
                patch = 9999;
                build = 9999;
                return true;
            }

            // From here each part is cut between successive dots; a non-integer segment, such as
            // "x" in "1.x", returns false after the earlier parts have already been written.
            try
            {
                ret = int.Parse(version.Substring(0, pos));
                major = ret;
            }
            catch (System.Exception)
            {
                return false;
            }

            int old = pos;
            pos = version.IndexOf(".", pos + 1);

            if (pos == -1)
            {
                try
                {
                    ret = int.Parse(version.Substring(old + 1));
                    minor = ret;
                }
                catch (System.Exception)
                {
                    return false;
                }

                patch = 9999;
                build = 9999;
                return true;
            }

            try
            {
                ret = int.Parse(version.Substring(old + 1, pos - (old + 1)));
                minor = ret;
            }
            catch (System.Exception)
            {
                return false;
            }

            old = pos;
            pos = version.IndexOf(".", pos + 1);

            if (pos == -1)
            {
                try
                {
                    ret = int.Parse(version.Substring(old + 1));
                    patch = ret;
                }
                catch (System.Exception)
                {
                    return false;
                }

                build = 9999;
                return true;
            }

            try
            {
                ret = int.Parse(version.Substring(old + 1, pos - (old + 1)));
                patch = ret;
            }
            catch (System.Exception)
            {
                return false;
            }

            old = pos;
            pos = version.IndexOf(".", pos + 1);

            // A fourth dot ends parsing: in "1.2.3.4.5" build becomes 4 and the rest of the string
            // is ignored.
            if (pos == -1)
            {
                try
                {
                    ret = int.Parse(version.Substring(old + 1));
                    build = ret;
                }
                catch (System.Exception)
                {
                    return false;
                }

                return true;
            }

            try
            {
                ret = int.Parse(version.Substring(old + 1, pos - (old + 1)));
                build = ret;
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>ライセンス名ID</summary>
        public string m_licenseID { get; set; }
        /// <summary>ライセンス番号ID</summary>
        public int m_licenseeID { get; set; }
        /// <summary>メンテナンス終了日</summary>
        public string m_maintenanceTerm { get; set; }
        /// <summary>ログインしたバージョン</summary>
        public string m_loginVersion { get; set; }

        /// <summary>
        /// Summary of GetLastError
        /// </summary>
        public int GetLastError()
        {
            // Every exception is caught here: a LicensingException maps to its status and any
            // other exception to -3.
            try
            {
                int lId = m_licenseeID;
                int lError = gs.licensing.LicensingManager.Instance.GetSessionInfo(lId);
                return lError;
            }
            catch (gs.licensing.LicensingException lxe)
            {
                return lxe.Status;
            }
            catch (System.Exception)
            {
                return -3; //clientの内部エラー
            }
        }

        /// <summary>
        /// ライセンス取得
        /// </summary>
        /// <param name="name">フィーチャ名</param>
        /// <param name="version">フィーチャバージョン</param>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="showErr">エラーを表示するか</param>
        /// <returns>正常にライセンス取得できたかどうか</returns>
        public bool StartupCheck(string name, string version, string appName, bool showErr)
        {
            // -1 means no login has been attempted; it is still the value after the loop when
            // every feature was skipped as older than the requested version.
            LastStatusCode = -1;
            m_appName = appName;
            m_appVersion = version;

            List<ErrorFeature> vErrorFeature = new List<ErrorFeature>();

            ErrorInfo stErrInfo = new ErrorInfo();

            bool oldcheck = false;

            int iAppMajor = 0;
            int iAppMinor = 0;
            int iAppPatch = 0;
            int iAppBuild = 0;

            // An empty or unparsable application version fails with status 1 before the manager is
            // contacted.
            if (!CheckVersion(version, ref iAppMajor,
                                       ref iAppMinor,
                                       ref iAppPatch,
                                       ref iAppBuild))
            {
                LastStatusCode = 1;
                LastMessage = "Error CheckVersion";
                return false;
            }

            FeatureInfo[] nn;
            try
            {
                // Lists the versions of the named feature; a lookup failure returns false with the
                // exception's status and message.
                nn = gs.licensing.LicensingManager.Instance.GetFeatureInfos(name); // 検証パス
            }
            catch (gs.licensing.LicensingException eGetInfo)
            {
                if (showErr)
                {
                    ErrorFeature csErrFeature = new ErrorFeature();
                    csErrFeature.iErrCode = eGetInfo.Status;
                    csErrFeature.iMajorVer = 0;
                    csErrFeature.iMinorVer = 0;
                    csErrFeature.cStatusCode = eGetInfo.Message;
                    vErrorFeature.Add(csErrFeature);

                    string cMsg = "Login Failed";

                    stErrInfo.cFeatureName = name;
                    stErrInfo.cPFMsg = cMsg;
                    stErrInfo.cErrMethod = ERR_PROC_GETINFO;
                }

                LastStatusCode = eGetInfo.Status;
                LastMessage = eGetInfo.Message;

                return false;
            }

            int iMajorVer = 0;
            int iMinorVer = 0;
            int iPatchVer = 0;
            int iBuildVer = 0;
            // Features are tried in the order the manager returns them, and the first successful
            // login returns true.
            foreach (FeatureInfo aaa in nn)
            {
                string si_version = aaa.FeatureVersion;
                iMajorVer = 0;
                iMinorVer = 0;

                if (!CheckVersion(si_version, ref iMajorVer,
                                              ref iMinorVer,
                                              ref iPatchVer,
                                              ref iBuildVer))
                {
                }

                if (iMajorVer == iAppMajor)
                {
                    if (iMinorVer < iAppMinor)
                    {
                        oldcheck = true;
                        continue;
                    }
                    else if (iMinorVer == iAppMinor)
                    {
                        if (iPatchVer < iAppPatch)
                        {
                            oldcheck = true;
                            continue;
                        }
                        else if (iPatchVer == iAppPatch)
                        {
                            if (iBuildVer < iAppBuild)
                            {
                                oldcheck = true;
                                continue;
                            }
                        }
                    }
                }
                else if (iMajorVer < iAppMajor)
                {
                    oldcheck = true;
                    continue;
                }

                FeatureInfo fi = aaa;
                string sVer = si_version;

                try
                {
                    // Logs in with the feature's own version string rather than the application's,
                    // then records the licensee, its id for GetLastError and the version actually
                    // obtained.
                    m_startupLicensee = gs.licensing.LicensingManager.Instance.Login(name, sVer); // 検証パス

                    m_loginVersion = fi.FeatureVersion;
                    m_licenseeID = m_startupLicensee.Id;
                    LastStatusCode = 0;

                    return true;
                }
                catch (gs.licensing.LicensingException eLogin)
                {
                    // A failed login records its status and message and moves on to the next
                    // feature, so after the loop these values describe the last failed attempt.
                    ErrorFeature csErrFeature = new ErrorFeature();
                    csErrFeature.iErrCode = eLogin.Status;
                    csErrFeature.iMajorVer = iMajorVer;
                    csErrFeature.iMinorVer = iMinorVer;
                    csErrFeature.cStatusCode = eLogin.Message;
                    vErrorFeature.Add(csErrFeature);

                    LastStatusCode = eLogin.Status;
                    LastMessage = eLogin.Message;

                    continue;
                }
            }
            // An empty feature list is reported as status -1 with its own message; the loop above
            // does nothing in that case.
            if (nn.Length == 0)
            {
                LastStatusCode = -1;
                LastMessage = "Error:getinfo:No License";
                return false;
            }

            // A status other than -1 at this point means at least one login was attempted and
            // failed; the result is false either way.
            if (LastStatusCode != -1)
            {
                if (showErr)
                {
                    string cMsg = "Login Failed";

                    stErrInfo.cFeatureName = name;
                    stErrInfo.cPFMsg = cMsg;
                    stErrInfo.cErrMethod = ERR_PROC_LOGIN;
                }
            }
            return false;
        }

        /// <summary>
        /// ライセンス解放
        /// </summary>
        /// <param name="name">フィーチャ名</param>
        public void Release(string name)
        {
            try
            {
                // Logs out only when a licensee was obtained; logout licensing errors are
                // swallowed, so callers never get a LicensingException from this method.
                if (m_startupLicensee != null) m_startupLicensee.Logout(); // 検証パス
            }
            catch (gs.licensing.LicensingException)
            {
            }
        }
    }
}

/*
 * Keeps the logged-in user as a process-wide singleton. Authenticate or AuthenticateTicket posts
 * the credentials. readResult then copies the server's JSON reply into the properties and rebuilds
 * the per-screen access table. checkAccessLevel and checkAccessLevelOver answer permission
 * questions from that table. The properties are set only inside readResult, and only after the
 * server returned no message.
 */
using System.Collections.Generic;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// ログインユーザーの情報・認証・ライセンス状態・権限
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Created when the class is first used. Because the constructor is private, GetInstance is
        /// the only way to reach the instance.
        /// </summary>
        private static readonly UserInfo instance = new UserInfo();

        /// <summary>画面ID → アクセス権 (TBM_ROLL_PG.ACCESS_FLAG)</summary>
        private readonly Dictionary<string, int> accessList = new Dictionary<string, int>();

        private UserInfo()
        {
            // UserId starts empty rather than null, so callers can read it before any login.
            UserId = "";
        }

        public static UserInfo GetInstance()
        {
            return instance;
        }

        public string UserId { get; private set; }
        public string UserName { get; private set; }
        public string DispName { get; private set; }
        public string CompanyGroup { get; private set; }
        public bool AdminFlg { get; private set; }
        /// <summary>ライセンスユーザー数の判定結果</summary>
        public bool CountCheck { get; private set; }
        /// <summary>ライセンス認証の結果</summary>
        public bool CheckLicense { get; private set; }
        public int LicenseErrorCode { get; private set; }
        public string LicenseErrorMsg { get; private set; }
        public string FeatureName { get; private set; }
        public string LoginVersion { get; private set; }
        public bool UseCache { get; private set; }
        /// <summary>ログインで発行されたチケット</summary>
        public string Ticket { get; private set; }

        /// <summary>
        /// ユーザーIDとパスワードで認証する。失敗時はサーバーのメッセージを表示する。
        /// </summary>
        public bool Authenticate(string userId, string password, string language, string callerName)
        {
            using (DmsWebRequest req = new DmsWebRequest(this, callerName))
            {
                req.WebAPI = "Authenticate";
                req.Language = language;
                req.SetParams("UserId", userId);
                // The password goes through StringUtility.Encryption before it is put in the
                // request.
                req.SetParams("Password", StringUtility.Encryption(password));
                return readResult(req);
            }
        }

        /// <summary>
        /// ログインチケットで認証する
        /// </summary>
        public bool AuthenticateTicket(string userId, string ticket, string date, string callerName)
        {
            using (DmsWebRequest req = new DmsWebRequest(this, callerName))
            {
                req.WebAPI = "AuthenticateTicket";
                req.SetParams("UserId", userId);
                req.SetParams("Ticket", ticket);
                req.SetParams("Date", date);
                return readResult(req);
            }
        }

        private bool readResult(DmsWebRequest req)
        {
            // Blocks on the post. A transport failure shows E0127 and leaves the previous user
            // data untouched.
            if (!req.DoPostAsync().Result)
            {
                DMSMessageBox.ShowMessage("E0127");
                return false;
            }
            // Any message ID from the server means the login was refused. The message is shown
            // with its arguments, and no field is updated.
            if (!string.IsNullOrEmpty(req.ResMessageId))
            {
                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                return false;
            }
            JObject res = req.ResJson;
            UserId = res["USER_ID"].ToString();
            UserName = res["USER_NAME"]?.ToString();
            DispName = res["DISP_NAME"]?.ToString();
            CompanyGroup = res["COMPANY_GROUP"]?.ToString();
            // Admin only when the value is exactly the string "1"; a missing field gives false.
            AdminFlg = "1".Equals(res["ADMIN_FLG"]?.ToString());
            Ticket = res["TICKET"]?.ToString();
            // Comparing the nullable result with true turns a missing field into false.
            CheckLicense = res["CHECK_LICENSE"]?.Value<bool>() == true;
            CountCheck = res["COUNT_CHECK"]?.Value<bool>() == true;
            LicenseErrorCode = res["LICENSE_ERROR_CODE"]?.Value<int>() ?? 0;
            LicenseErrorMsg = res["LICENSE_ERROR_MSG"]?.ToString();
            FeatureName = res["FEATURE_NAME"]?.ToString();
            LoginVersion = res["LOGIN_VERSION"]?.ToString();
            // Cleared before refilling, so rights from an earlier login do not carry over.
            accessList.Clear();
            foreach (JToken row in (res["ACCESS_LIST"] as JArray) ?? new JArray())
            {
                int flag;
                // A missing or non-numeric flag leaves 0, which grants nothing. A repeated PG_ID
                // keeps the last row's flag.
                int.TryParse(row["ACCESS_FLAG"]?.ToString(), out flag);
                accessList[row["PG_ID"].ToString()] = flag;
            }
            return true;
        }

        private int accessLevel(object formId)
        {
            int flag;
            // Screens absent from the list count as level 0.
            return accessList.TryGetValue(formId.ToString(), out flag) ? flag : 0;
        }

        /// <summary>
        /// 画面に必要な権限が無いかを判定する
        /// </summary>
        /// <param name="security">必要な権限 (省略時は参照)</param>
        /// <returns>true: 権限なし (利用不可) / false: 利用可</returns>
        public bool checkAccessLevel(DmsCommonConstValue.FormId formId, DmsCommonConstValue.SECURITY security = DmsCommonConstValue.SECURITY.REFERENCE)
        {
            // Administrators pass every check, whatever the table holds.
            if (AdminFlg)
            {
                return false;
            }
            // Example: a stored flag of 1 and a required level whose enum value is 2 gives 1 < 2,
            // so the result is true (no access).
            return accessLevel(formId) < (int)security;
        }

        /// <summary>
        /// 画面の権限が指定の権限以上あるかを判定する
        /// </summary>
        /// <returns>true: 指定の権限以上 / false: 指定の権限未満</returns>
        public bool checkAccessLevelOver(DmsCommonConstValue.FormId formId, DmsCommonConstValue.SECURITY security)
        {
            if (AdminFlg)
            {
                return true;
            }
            return accessLevel(formId) >= (int)security;
        }
    }
}

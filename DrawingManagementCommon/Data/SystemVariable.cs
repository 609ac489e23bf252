/*
 * Holds process-wide settings in static properties that are assigned at startup and then read from
 * screens: the Web API URL, language, test-environment colouring, thumbnail access and versions.
 * Nothing here validates or synchronises the values.
 */
using System.Drawing;
using System.Net.Http;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// 起動時に設定され、各画面から参照されるプロセス共通の値
    /// </summary>
    public static class SystemVariable
    {
        /// <summary>Web API のコンテキストパス</summary>
        public static string Context { get; } = "api";
        /// <summary>Web API の URL (http(s)://サーバー/コンテキスト)</summary>
        public static string APIUrl { get; set; }
        /// <summary>アプリケーションの言語</summary>
        public static string ApplicationLanguage { get; set; } = "JPN";
        public static Icon ClientIcon { get; set; }
        public static Image ClientImage { get; set; }
        public static string PrivateDataFileFolder { get; set; }
        public static string SecurityLv { get; set; }
        public static string WorkflowFlg { get; set; }
        /// <summary>
        /// Starts as "0" so it has a defined value before startup assigns it. ApplicationLanguage
        /// likewise starts as "JPN".
        /// </summary>
        public static string MaintenanceFlg { get; set; } = "0";
        public static string SystemMode { get; set; }
        public static int ThumbnailDisplayLimitCount { get; set; }
        public static string ManualRecordId { get; set; }
        public static string TestEnvironmentFlg { get; set; }
        public static string TestEnvironmentColorCode { get; set; }
        public static int ApprovalRequestUpdateInterval { get; set; }
        public static string ThumbnailUserId { get; set; }
        public static string ThumbnailPassword { get; set; }
        public static string ThumbnailUri { get; set; }
        /// <summary>
        /// The single HttpClient held here is shared by every reader of this property.
        /// </summary>
        public static HttpClient ThumbnailClient { get; set; }
        public static string ClientVersion { get; set; }
        public static string SystemVersion { get; set; }
    }
}

/*
 * Appends one tab-separated error line to a per-day file and mirrors the text to StecLogger;
 * failures while finding the folder or writing are caught and only logged, so a failed write does
 * not stop the caller.
 */
using System;
using System.IO;
using System.Text;
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Data;
using Stec.Common.Log;

namespace DrawingManagementCommon.IO
{
    /// <summary>
    /// ファイルへのエラーログ出力
    /// </summary>
    public static class DmsFileLog
    {
        /// <summary>エラーログフォルダのキー</summary>
        private const string KEY_ERR_LOG_PATH = "ERR_LOG_PATH";

        /// <summary>エラーログの既定のフォルダ名</summary>
        private const string DEFAULT_LOG_FOLDER = "log";

        private static readonly object writeLock = new object();

        /// <summary>
        /// エラーログを 1 行出力する。出力先は設定ファイルの「接頭辞.ERR_LOG_PATH」、
        /// 無ければ利用者のデータフォルダの log (ファイル名 error_yyyyMMdd.log)。
        /// </summary>
        /// <param name="configFilePath">設定ファイルのパス (DmsConfigEditor.FILE_PATH)</param>
        /// <param name="prefix">設定の接頭辞</param>
        /// <param name="message">メッセージ</param>
        /// <param name="detail">詳細</param>
        public static void outErrLog(string configFilePath, string prefix, string message, string detail)
        {
            // Columns are the time to the millisecond, user ID, message and detail; null parts
            // become empty so the line always has four columns.
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}\t{1}\t{2}\t{3}",
                DateTime.Now, UserInfo.GetInstance().UserId ?? "", message ?? "", detail ?? "");
            // Logged before the try so the text is kept even when the file cannot be written.
            StecLogger.Info("error log: " + (message ?? "") + " " + (detail ?? ""));
            try
            {
                string folder = DmsConfigEditor.GetValue(configFilePath, prefix, KEY_ERR_LOG_PATH, null);
                if (string.IsNullOrWhiteSpace(folder))
                {
                    folder = Path.Combine(DmsConfigEditor.BaseFolder, DEFAULT_LOG_FOLDER);
                }
                // CreateDirectory leaves an existing folder as it is and creates any missing
                // parent folders.
                Directory.CreateDirectory(folder);
                string path = Path.Combine(folder, "error_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                lock (writeLock)
                {
                    // The lock serializes appends from threads of this process only;
                    // UTF8Encoding(false) writes new files without a byte-order mark.
                    File.AppendAllText(path, line + Environment.NewLine, new UTF8Encoding(false));
                }
            }
            catch (Exception ex)
            {
                // ログ出力の失敗で処理を止めない
                StecLogger.Info("error log not written : " + ex.Message);
            }
        }
    }
}

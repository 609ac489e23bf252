/*
 * Reads settings from a plain text file of key=value lines in the user's data folder and works out
 * the temporary folder from it. FILE_PATH and the default temporary folder both derive from
 * BaseFolder, which prefers SystemVariable.PrivateDataFileFolder. GetTempPath asks GetValue for
 * the prefixed TEMP_PATH key, falls back to a temp folder under BaseFolder, and tries to create
 * the folder without throwing. GetValue rereads the whole file on every call and returns the value
 * of the first matching line.
 */
using System;
using System.IO;
using System.Text;
using DrawingManagementCommon.Data;
using Stec.Common.Log;

namespace DrawingManagementCommon.Config
{
    /// <summary>
    /// クライアント設定ファイル (利用者のデータフォルダの DmsConfig.ini) の読み取り。
    /// 1 行 1 項目で「接頭辞.キー=値」と書く (例: DEFAULT.TEMP_PATH=D:\work\temp)。
    /// </summary>
    public static class DmsConfigEditor
    {
        /// <summary>設定ファイル名</summary>
        private const string FILE_NAME = "DmsConfig.ini";

        /// <summary>テンポラリフォルダのキー</summary>
        private const string KEY_TEMP_PATH = "TEMP_PATH";

        /// <summary>テンポラリフォルダの既定のフォルダ名</summary>
        private const string DEFAULT_TEMP_FOLDER = "temp";

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        public static string FILE_PATH
        {
            // Computed on every access, so a later change to PrivateDataFileFolder moves the file.
            get { return Path.Combine(BaseFolder, FILE_NAME); }
        }

        /// <summary>
        /// 利用者のデータフォルダ (未設定の場合は LocalApplicationData 配下)
        /// </summary>
        internal static string BaseFolder
        {
            get
            {
                // A whitespace-only setting counts as unset.
                if (!string.IsNullOrWhiteSpace(SystemVariable.PrivateDataFileFolder))
                {
                    return SystemVariable.PrivateDataFileFolder;
                }
                // Example fallback: <LocalApplicationData>\DrawingManagement.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DrawingManagement");
            }
        }

        /// <summary>
        /// テンポラリフォルダのパスを返す。無ければ作成を試みる (作成できたかは呼び出し元が Directory.Exists で確かめる)。
        /// </summary>
        /// <param name="prefix">設定の接頭辞 (省略時 DEFAULT)</param>
        public static string GetTempPath(ConfigPrefix prefix = null)
        {
            // A null prefix becomes DEFAULT, converted to the string "DEFAULT" by ConfigPrefix's
            // implicit operator. The default value is null, so a missing or unreadable file or key
            // leads to the fallback below.
            string path = GetValue(FILE_PATH, prefix ?? ConfigPrefix.DEFAULT, KEY_TEMP_PATH, null);
            // An empty or blank value, as in "DEFAULT.TEMP_PATH=", also falls back.
            if (string.IsNullOrWhiteSpace(path))
            {
                path = Path.Combine(BaseFolder, DEFAULT_TEMP_FOLDER);
            }
            // A failed creation is only logged, and the path is still returned.
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                StecLogger.Info("temp folder not created " + path + " : " + ex.Message);
            }
            return path;
        }

        /// <summary>
        /// 設定ファイルから「接頭辞.キー」の値を読む。ファイルや項目が無い場合は既定値。
        /// </summary>
        internal static string GetValue(string filePath, string prefix, string key, string defaultValue)
        {
            // A missing file returns the default without any log line.
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
            {
                return defaultValue;
            }
            // A null or empty prefix leaves the bare key, "TEMP_PATH". Otherwise the key becomes
            // "DEFAULT.TEMP_PATH".
            string name = (string.IsNullOrEmpty(prefix) ? "" : prefix + ".") + key;
            try
            {
                // The file is read as UTF-8 in full on each call.
                foreach (string line in File.ReadAllLines(filePath, Encoding.UTF8))
                {
                    string text = line.Trim();
                    // Blank lines and lines starting with # or ; are skipped as comments.
                    if (text.Length == 0 || text.StartsWith("#") || text.StartsWith(";"))
                    {
                        continue;
                    }
                    // Only the first '=' splits the line, so a value may itself contain '='.
                    int eq = text.IndexOf('=');
                    // eq > 0 skips lines with no '=' or a leading '='. Example: "
                    // default.temp_path = D:\x " matches "DEFAULT.TEMP_PATH" case-insensitively
                    // and yields "D:\x". The first match wins.
                    if (eq > 0 && string.Equals(text.Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase))
                    {
                        return text.Substring(eq + 1).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error is logged and the default is returned.
                StecLogger.Info("config not read " + filePath + " : " + ex.Message);
            }
            return defaultValue;
        }
    }
}

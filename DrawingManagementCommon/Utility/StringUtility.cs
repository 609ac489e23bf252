/*
 * Small string helpers: Shift_JIS byte counting for length limits, SHA-256 hashing of passwords,
 * and tolerant conversions that map null or DBNull to defaults.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 文字列の補助
    /// </summary>
    public static class StringUtility
    {
        private static readonly Encoding sjis = Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// パスワードの暗号化 (SHA-256 の16進小文字)。サーバーは同じ値を保持して照合する。
        /// </summary>
        public static string Encryption(string value)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // Null is hashed as the empty string, and the 32-byte digest is written as 64
                // lowercase hex characters, two per byte.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Shift_JIS でのバイト数
        /// </summary>
        public static int GetByteCount(string value)
        {
            // Counts bytes in Shift_JIS, where ASCII takes one byte and kana or kanji take two;
            // for example, "AあB" is 4 bytes.
            return string.IsNullOrEmpty(value) ? 0 : sjis.GetByteCount(value);
        }

        public static string ToString(object value, string defaultValue)
        {
            return value == null || value is DBNull ? defaultValue : value.ToString();
        }

        public static T ToEnum<T>(string value) where T : struct
        {
            // Matching ignores case, and a null or unknown name makes Enum.Parse throw.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// 文字列が正規表現に一致するか (null は空文字として判定する)
        /// </summary>
        public static bool IsMatch(string value, string pattern)
        {
            return Regex.IsMatch(value ?? "", pattern);
        }

        /// <summary>
        /// "1" / "true" を true とする
        /// </summary>
        public static bool ToBoolean(string value)
        {
            bool result;
            // bool.TryParse accepts "true" in any letter case, while null, "0", "yes" and any
            // other text give false.
            return "1".Equals(value) || (bool.TryParse(value, out result) && result);
        }
    }
}

using System.Data;
using System.Globalization;
using Newtonsoft.Json;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// 送受信の値の変換 (拡張メソッド)
    /// </summary>
    public static class DmsExtensions
    {
        /// <summary>
        /// 文字列の整数 (結果コードなど) を int にする。整数でなければ 0。
        /// </summary>
        public static int StringToInt(this string value)
        {
            int result;
            return int.TryParse(value?.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>
        /// 表を JSON の文字列 (行の配列) にする
        /// </summary>
        public static string ToJsonString(this DataTable table)
        {
            return JsonConvert.SerializeObject(table ?? new DataTable(), Formatting.None);
        }
    }
}

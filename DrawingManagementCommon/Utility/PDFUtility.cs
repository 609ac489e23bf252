using System;
using System.Data;
using System.Globalization;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 図面 (PDF) の改訂に関する判定
    /// </summary>
    public static class PDFUtility
    {
        /// <summary>改訂番号の列</summary>
        private const string KAITEI_NO = "KAITEI_NO";

        /// <summary>
        /// 表示中の図面に改訂履歴 (前の改訂) があるか。
        /// プロパティの先頭行の改訂番号が 1 以上、または過去の改訂 (revision が 1 以上) を表示している場合 true。
        /// </summary>
        /// <param name="properties">表示中のプロパティ (KAITEI_NO 列)</param>
        /// <param name="revision">表示中の改訂 (0 が最新、1 以上が履歴の何件前か)</param>
        public static bool CheckRireki(DataTable properties, int revision)
        {
            if (properties == null || properties.Rows.Count == 0)
            {
                return false;
            }
            if (revision > 0)
            {
                return true;
            }
            if (!properties.Columns.Contains(KAITEI_NO))
            {
                return false;
            }
            object value = properties.Rows[0][KAITEI_NO];
            int kaiteiNo;
            return value != null && !(value is DBNull)
                && int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out kaiteiNo)
                && kaiteiNo > 0;
        }
    }
}

/*
 * Reads a list item's column text by subitem index, returning an empty string for a null item or
 * an out-of-range index.
 */
using System.Windows.Forms;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 画面部品に結び付けた値の取得
    /// </summary>
    public static class BindUtil
    {
        /// <summary>
        /// 一覧の項目の index 番目のサブ項目 (0 は項目テキスト) の文字列を返す。無ければ空文字。
        /// </summary>
        public static string GetListViewItemValue(int index, ListViewItem item)
        {
            // Example: with three subitems, indexes 0 to 2 return text, and 3 returns empty.
            if (item == null || index < 0 || index >= item.SubItems.Count)
            {
                return "";
            }
            return item.SubItems[index].Text ?? "";
        }
    }
}

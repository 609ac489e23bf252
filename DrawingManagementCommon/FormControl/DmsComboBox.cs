/*
 * Combo box filled from a DataTable, given either directly or deserialized from a JSON response
 * property, with an optional blank first row. Every fill goes through setDataTable, which copies
 * the table, rebinds the control and then records the selection with setOldDataIndex. HasChanged
 * and getText_Old compare against that recorded snapshot until it is taken again. Error coloring
 * switches between the shared error color and the system window color.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 区分リストや応答データから選択肢を作るコンボボックス
    /// </summary>
    public class DmsComboBox : ComboBox
    {
        /// <summary>保持している選択 (setOldDataIndex で記録)</summary>
        private int oldIndex = -1;
        /// <summary>
        /// Display text of the recorded selection, or the free text when no item was selected.
        /// </summary>
        private string oldText = "";

        /// <summary>先頭に空の選択肢を置くか</summary>
        public bool FirstBlank { get; set; } = true;

        /// <summary>
        /// 応答データの区分リスト (KUBUN_VALUE, KUBUN_NAME) を選択肢にする
        /// </summary>
        public void setKubunList(string kubunId, JObject json)
        {
            setJsonDataList(kubunId, json, "KUBUN_NAME", "KUBUN_VALUE");
        }

        /// <summary>
        /// 応答データ json[key] の表を選択肢にする
        /// </summary>
        public void setJsonDataList(string key, JObject json, string displayMember, string valueMember)
        {
            // A missing key becomes an empty JSON array, which yields an empty table.
            DataTable table = JsonConvert.DeserializeObject<DataTable>(json[key]?.ToString() ?? "[]") ?? new DataTable();
            setDataTable(table, displayMember, valueMember);
        }

        /// <summary>
        /// 表を選択肢にする
        /// </summary>
        public void setDataTable(DataTable table, object displayMember, object valueMember)
        {
            string display = displayMember.ToString();
            string value = valueMember.ToString();
            // Works on a copy so the added columns and blank row do not alter the caller's table.
            DataTable items = table.Copy();
            // Missing columns are added so binding by name cannot fail; e.g. an empty table gets
            // both columns and, with FirstBlank, one blank row.
            if (!items.Columns.Contains(display)) items.Columns.Add(display);
            if (!items.Columns.Contains(value)) items.Columns.Add(value);
            if (FirstBlank)
            {
                DataRow blank = items.NewRow();
                blank[display] = "";
                blank[value] = "";
                items.Rows.InsertAt(blank, 0);
            }
            // The data source is cleared first so the new member names are not applied against the
            // previous table.
            DataSource = null;
            DisplayMember = display;
            ValueMember = value;
            DataSource = items;
            // The selection right after binding becomes the baseline for HasChanged.
            setOldDataIndex();
        }

        /// <summary>
        /// 選択肢の数
        /// </summary>
        /// <param name="excludeBlank">表示文言が空の選択肢 (先頭の空など) を数えない</param>
        public int getDataCount(bool excludeBlank)
        {
            int count = 0;
            foreach (object item in Items)
            {
                // With excludeBlank, any item whose display text is only whitespace is skipped
                // too, not just the leading blank row.
                if (!excludeBlank || !string.IsNullOrWhiteSpace(GetItemText(item)))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 保持している選択 (setOldDataIndex) から選択が変わったか
        /// </summary>
        public bool HasChanged()
        {
            return SelectedIndex != oldIndex;
        }

        /// <summary>
        /// 今の選択を保持する (以後の HasChanged・getText_Old の基準)
        /// </summary>
        public void setOldDataIndex()
        {
            oldIndex = SelectedIndex;
            // Falls back to Text when nothing is selected (index -1) or the index is outside the
            // item list.
            oldText = oldIndex >= 0 && oldIndex < Items.Count ? GetItemText(Items[oldIndex]) : Text ?? "";
        }

        /// <summary>
        /// 今の表示文言
        /// </summary>
        public object getText_New()
        {
            return Text ?? "";
        }

        /// <summary>
        /// 保持している選択の表示文言
        /// </summary>
        public object getText_Old()
        {
            return oldText;
        }

        public void SetErrorColor()
        {
            BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        public void ResetErrorColor()
        {
            BackColor = SystemColors.Window;
        }
    }
}

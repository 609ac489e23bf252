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
        /// <summary>先頭に空の選択肢を置くか</summary>
        public bool FirstBlank { get; set; }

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
            DataTable items = table.Copy();
            if (!items.Columns.Contains(display)) items.Columns.Add(display);
            if (!items.Columns.Contains(value)) items.Columns.Add(value);
            if (FirstBlank)
            {
                DataRow blank = items.NewRow();
                blank[display] = "";
                blank[value] = "";
                items.Rows.InsertAt(blank, 0);
            }
            DataSource = null;
            DisplayMember = display;
            ValueMember = value;
            DataSource = items;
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

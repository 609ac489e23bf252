/*
 * One attribute input row: a 160-pixel name label beside an input control chosen by the row's
 * input type code. Set reads the attribute row's columns by name and treats a missing column as
 * empty text or no table. It then builds the matching control and replaces any control left from
 * an earlier Set. The choices are a date field, right-aligned number text, a checkbox, a dropdown
 * from a select list or numbering-rule list, or plain text with an optional max length. A "1" flag
 * marks the item as required, which adds an asterisk and drops the blank choice, or as disabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 属性項目 1 件の入力欄 (項目名 + 入力種別に合った入力部品)
    /// </summary>
    public class DmsZokuseiInput : DmsUserControl
    {
        private const string COL_NAME = "ZOKUSEI_KOMOKU_NAME";
        private const string COL_VALUE = "ZOKUSEI_VALUE";
        private const string COL_SELECT_ID = "ZOKUSEI_SELECT_ID";
        private const string COL_INPUT_TYPE = "INPUT_TYPE";
        private const string COL_INPUT_FORM = "INPUT_FORM";
        private const string COL_LENGTH = "LENGTH";
        private const string COL_MUST = "MUST_INPUT_FLG";
        private const string COL_DISABLED = "INPUT_DISABLED_FLG";
        private const string COL_SELECT_LIST = "SELECT_LIST";
        private const string COL_SAIBAN_LIST = "SAIBAN_LIST";

        private readonly TableLayoutPanel layout;
        private readonly DmsLabel nameLabel;

        /// <summary>入力部品 (Set で作る)</summary>
        private Control input;

        public DmsZokuseiInput()
        {
            Height = 30;
            layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            nameLabel = new DmsLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            layout.Controls.Add(nameLabel, 0, 0);
            Controls.Add(layout);
        }

        /// <summary>
        /// 属性項目の行 (項目名・値・入力種別・選択リスト・採番ルールリスト) で表示を作る
        /// </summary>
        public void Set(DataRow row)
        {
            bool must = "1".Equals(text(row, COL_MUST));
            nameLabel.Text = text(row, COL_NAME) + (must ? " *" : "");
            string value = text(row, COL_VALUE);

            int code;
            // A missing or unparseable code stays 0 and is cast as is; any code not listed below
            // gets a plain text box.
            int.TryParse(text(row, COL_INPUT_TYPE), out code);
            Control created;
            switch ((DmsZokuseiType)code)
            {
                case DmsZokuseiType.DATE:
                    string inputForm = text(row, COL_INPUT_FORM);
                    // A blank input form falls back to yyyy/MM/dd. CustomFormat is set before
                    // Format so the Custom pattern is ready when Format rewrites the value.
                    DmsDate date = new DmsDate
                    {
                        CustomFormat = string.IsNullOrWhiteSpace(inputForm) ? "yyyy/MM/dd" : inputForm,
                        Format = DateTimePickerFormat.Custom,
                    };
                    // The stored value goes in as raw text; it is reformatted to the pattern only
                    // when the field is validated.
                    date.Text = value;
                    created = date;
                    break;
                case DmsZokuseiType.NUMBER:
                    created = new DmsTextBox { Text = value, TextAlign = HorizontalAlignment.Right };
                    break;
                case DmsZokuseiType.CheckBox:
                    created = new DmsCheckbox { Checked = "1".Equals(value) };
                    break;
                case DmsZokuseiType.SELECT_TABLE:
                    // Select lists match on the row's ZOKUSEI_SELECT_ID and fall back to the value
                    // as display text. Numbering rules pass the value as both ID and name.
                    created = makeCombo(table(row, COL_SELECT_LIST), "ZOKUSEI_SELECT_VALUE", COL_SELECT_ID,
                        text(row, COL_SELECT_ID), value, must);
                    break;
                case DmsZokuseiType.SAIBAN:
                    created = makeCombo(table(row, COL_SAIBAN_LIST), "SAIBAN_RULE_NAME", "SAIBAN_RULE_ID", value, value, must);
                    break;
                default:
                    DmsTextBox textBox = new DmsTextBox { Text = value };
                    int length;
                    if (int.TryParse(text(row, COL_LENGTH), out length) && length > 0)
                    {
                        textBox.MaxLength = length;
                    }
                    created = textBox;
                    break;
            }
            created.Dock = DockStyle.Fill;
            // Only the flag value "1" disables the control; anything else, including a missing
            // column, leaves it enabled.
            created.Enabled = !"1".Equals(text(row, COL_DISABLED));
            // The earlier input control is removed and disposed so repeated Set calls do not stack
            // controls in the layout.
            if (input != null)
            {
                layout.Controls.Remove(input);
                input.Dispose();
            }
            input = created;
            layout.Controls.Add(input, 1, 0);
        }

        private static DmsComboBox makeCombo(DataTable list, string display, string valueMember, string selectedValue,
            string selectedText, bool must)
        {
            // 画面に載る前に選択肢を並べて選べるよう、自前の BindingContext を持たせる
            DmsComboBox combo = new DmsComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FirstBlank = !must };
            combo.BindingContext = new BindingContext();
            combo.setDataTable(list ?? new DataTable(), display, valueMember);
            DataTable items = (DataTable)combo.DataSource;
            // Rows and items are walked together, since the bound items follow the table's row
            // order, blank row included.
            for (int i = 0; i < items.Rows.Count && i < combo.Items.Count; i++)
            {
                string id = Convert.ToString(items.Rows[i][valueMember]);
                string name = Convert.ToString(items.Rows[i][display]);
                // Matches by ID when one is given, otherwise by display name; e.g. an empty ID
                // with text "A" selects the first row named "A". No match leaves the default
                // selection.
                if ((!string.IsNullOrEmpty(selectedValue) && selectedValue == id)
                    || (string.IsNullOrEmpty(selectedValue) && !string.IsNullOrEmpty(selectedText) && selectedText == name))
                {
                    combo.SelectedIndex = i;
                    // The preselected item becomes the baseline, so HasChanged stays false until
                    // the user picks another.
                    combo.setOldDataIndex();
                    break;
                }
            }
            return combo;
        }

        private static DataTable table(DataRow row, string column)
        {
            // Null when the column is missing or the cell does not hold a DataTable.
            return row.Table.Columns.Contains(column) ? row[column] as DataTable : null;
        }

        private static string text(DataRow row, string column)
        {
            // A DBNull cell converts to an empty string through Convert.ToString.
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : "";
        }
    }
}

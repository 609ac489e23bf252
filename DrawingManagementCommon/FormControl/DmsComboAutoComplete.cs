/*
 * Combo box that suggests and appends matching list items while the user types. On validation it
 * selects the first item whose display text equals the typed text, ignoring case under the current
 * culture.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 入力に合わせて選択肢を補完するコンボボックス。入力を終えると、表示文言が一致する選択肢を選ぶ。
    /// </summary>
    public class DmsComboAutoComplete : DmsComboBox
    {
        public DmsComboAutoComplete()
        {
            AutoCompleteSource = AutoCompleteSource.ListItems;
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // In DropDownList mode free text cannot be typed, so there is nothing to match.
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                string text = Text ?? "";
                int found = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (string.Equals(GetItemText(Items[i]), text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        found = i;
                        break;
                    }
                }
                // With no match the selection is left as is, and the same index is not assigned
                // again.
                if (found >= 0 && found != SelectedIndex)
                {
                    SelectedIndex = found;
                }
            }
            base.OnValidating(e);
        }
    }
}

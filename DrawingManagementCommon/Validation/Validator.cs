using System;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using Stec.Common.Exception;

namespace DrawingManagementCommon.Validation
{
    /// <summary>
    /// 画面入力の検査。誤りのある項目をエラー色にし、メッセージIDの業務例外を投げる。
    /// </summary>
    public static class Validator
    {
        /// <summary>最後の検査で誤りが無かったか</summary>
        private static bool valid = true;

        public static bool IsValid()
        {
            return valid;
        }

        private static void fail(Control control, string messageId, params string[] args)
        {
            valid = false;
            control.BackColor = DmsConstColor.ERROR_BACK_COLOR;
            throw new LogicException(messageId, args);
        }

        /// <summary>必須入力</summary>
        public static void ValidateRequired(string name, TextBox textBox)
        {
            valid = true;
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                fail(textBox, "E0001", name);
            }
        }

        /// <summary>必須選択</summary>
        public static void ValidateRequiredSelected(string name, ComboBox comboBox)
        {
            valid = true;
            if (comboBox.SelectedIndex < 0 || string.IsNullOrWhiteSpace(Convert.ToString(comboBox.SelectedValue ?? comboBox.Text)))
            {
                fail(comboBox, "E0002", name);
            }
        }
    }
}

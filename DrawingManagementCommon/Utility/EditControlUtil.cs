/*
 * Walks a control tree depth first and fixes up every TextBox it finds. An unset length limit
 * becomes 1024, and the IME is turned off for read-only boxes and for DmsTextBox instances that
 * disallow full-width characters.
 */
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementCommon.Utility
{
    /// <summary>
    /// 入力部品の設定
    /// </summary>
    public static class EditControlUtil
    {
        /// <summary>桁数を指定していないテキストボックスの最大文字数 (属性値の最大バイト数)</summary>
        private const int DEFAULT_MAX_LENGTH = 1024;

        /// <summary>TextBox.MaxLength の既定値</summary>
        private const int UNSET_MAX_LENGTH = 32767;

        /// <summary>
        /// 画面内のテキストボックスの最大文字数と IME を設定する。
        /// 桁数未指定のものは 1024 文字まで。全角を許さないもの・読み取り専用のものは IME を使わない。
        /// </summary>
        public static void SetTextboxLengthImeMode(Control parent)
        {
            if (parent == null)
            {
                return;
            }
            foreach (Control control in parent.Controls)
            {
                TextBox textBox = control as TextBox;
                if (textBox != null)
                {
                    setTextBox(textBox);
                }
                // The recursion reaches text boxes nested in panels, group boxes and other
                // containers at any depth.
                SetTextboxLengthImeMode(control);
            }
        }

        private static void setTextBox(TextBox textBox)
        {
            // 32767 is the TextBox default and 0 means no limit, so both count as unset; an
            // explicit smaller limit such as 20 is kept.
            if (textBox.MaxLength == UNSET_MAX_LENGTH || textBox.MaxLength <= 0)
            {
                textBox.MaxLength = DEFAULT_MAX_LENGTH;
            }
            DmsTextBox dmsTextBox = textBox as DmsTextBox;
            if (textBox.ReadOnly || (dmsTextBox != null && !dmsTextBox.AllowFullWithCharacter))
            {
                // ImeMode is only ever switched off here; a box that fails the test keeps the mode
                // it already had.
                textBox.ImeMode = ImeMode.Disable;
            }
        }
    }
}

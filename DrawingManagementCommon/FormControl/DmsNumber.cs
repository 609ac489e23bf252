/*
 * Text box limited to ASCII digits. Keystrokes have full-width digits converted and any other
 * printable character dropped. Text that still contains non-digits, such as pasted text, is
 * stripped to its digits in OnTextChanged.
 */
using System.Text;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 数字だけを入力できるテキストボックス (全角数字は半角にする。貼り付けた数字以外の文字は捨てる)
    /// </summary>
    public class DmsNumber : DmsTextBox
    {
        /// <summary>
        /// Set while the filtered text is written back, so the nested TextChanged goes straight to
        /// the base handler.
        /// </summary>
        private bool filtering;

        public DmsNumber()
        {
            ImeMode = ImeMode.Disable;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = toHalf(e.KeyChar);
            // Control characters such as Backspace pass through unchanged.
            if (!char.IsControl(c))
            {
                if (c >= '0' && c <= '9')
                {
                    // Replaces a full-width digit with its half-width form.
                    e.KeyChar = c;
                }
                else
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (!filtering)
            {
                string digits = onlyDigits(Text);
                if (digits != Text)
                {
                    filtering = true;
                    int caret = SelectionStart;
                    Text = digits;
                    // Keeps the caret where it was, clamped to the shorter text; e.g. pasting
                    // 1a2b3 with the caret at 5 gives 123 with the caret at 3.
                    SelectionStart = System.Math.Min(caret, Text.Length);
                    filtering = false;
                    // 直した値で TextChanged が既に発生している
                    return;
                }
            }
            base.OnTextChanged(e);
        }

        private static char toHalf(char c)
        {
            // A full-width digit maps by its offset from the full-width zero, e.g. full-width 5
            // becomes '5'.
            return c >= '０' && c <= '９' ? (char)('0' + (c - '０')) : c;
        }

        private static string onlyDigits(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char ch in text ?? "")
            {
                char c = toHalf(ch);
                if (c >= '0' && c <= '9')
                {
                    digits.Append(c);
                }
            }
            return digits.ToString();
        }
    }
}

/*
 * Base text box for the input controls. It adds error coloring, an optional half-width-only rule
 * applied per keystroke, and a gray hint drawn over the empty, unfocused box after each paint.
 */
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// エラー色・入力ヒント・全角入力の可否を持つテキストボックス
    /// </summary>
    public class DmsTextBox : TextBox
    {
        /// <summary>未入力時に薄く表示するヒント</summary>
        public string Placeholder { get; set; } = "";

        /// <summary>全角文字の入力を許すか</summary>
        public bool AllowFullWithCharacter { get; set; } = true;

        public void SetErrorColor()
        {
            BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        public void ResetErrorColor()
        {
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The rule acts only on typed characters; pasted or assigned text is not checked here.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 全角文字を許さない場合は半角以外の入力を捨てる
            if (!AllowFullWithCharacter && !char.IsControl(e.KeyChar) && e.KeyChar > '\u007e')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Base painting runs first so the hint is drawn over the finished control instead of
            // being painted over.
            base.WndProc(ref m);
            // WM_PAINT: 未入力時にヒントを描く
            if (m.Msg == 0x000F && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Placeholder) && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, Placeholder, Font, new Point(1, 1), SystemColors.GrayText);
                }
            }
        }
    }
}

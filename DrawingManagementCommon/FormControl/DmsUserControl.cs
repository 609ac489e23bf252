/*
 * User control base that paints itself in the shared error color, and also each text box, combo
 * box and tree view inside it, at any depth of nesting.
 */
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面部品の基底ユーザーコントロール
    /// </summary>
    public class DmsUserControl : UserControl
    {
        /// <summary>
        /// 自分と中の入力部品をエラー色にする
        /// </summary>
        public void SetErrorColor()
        {
            BackColor = DmsConstColor.ERROR_BACK_COLOR;
            setErrorColor(this);
        }

        private static void setErrorColor(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBoxBase || control is ComboBox || control is TreeView)
                {
                    control.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                }
                // Recurses into every child, not only inputs, so inputs inside panels and layouts
                // are reached.
                setErrorColor(control);
            }
        }
    }
}

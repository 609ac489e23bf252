/*
 * Checkbox that switches to the shared error background and goes back to its default back color
 * through ResetBackColor.
 */
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// エラー色を持つチェックボックス
    /// </summary>
    public class DmsCheckbox : CheckBox
    {
        public void SetErrorColor()
        {
            BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        public void ResetErrorColor()
        {
            ResetBackColor();
        }
    }
}

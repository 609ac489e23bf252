using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// ラジオボタンをまとめる枠
    /// </summary>
    public class DmsRadioGroup : GroupBox
    {
    }
}

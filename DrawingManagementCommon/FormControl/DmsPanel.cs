using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面の部品を載せるパネル
    /// </summary>
    public class DmsPanel : Panel
    {
    }
}

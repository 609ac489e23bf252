using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 分割パネル
    /// </summary>
    public class DmsSplitContainer : SplitContainer
    {
    }
}

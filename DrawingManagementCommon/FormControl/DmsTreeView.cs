using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// ツリー表示
    /// </summary>
    public class DmsTreeView : TreeView
    {
    }
}

/*
 * Menu item whose text comes from DmsLanguage for its label ID. Setting LabelTypeId applies it at
 * once, ApplyLabel reapplies it, and with no ID set the text stays as designed.
 */
using System.Windows.Forms;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 文言IDの文言を表示するメニュー項目 (言語の切替は DmsBaseForm がメニューをたどって表示し直す)
    /// </summary>
    public class DmsToolStripMenuItem : ToolStripMenuItem, ILabelTypeControl
    {
        private LabelId? labelTypeId;

        public LabelId LabelTypeId
        {
            get { return labelTypeId.GetValueOrDefault(); }
            set { labelTypeId = value; ApplyLabel(); }
        }

        public void ApplyLabel()
        {
            if (labelTypeId.HasValue)
            {
                Text = DmsLanguage.GetText(labelTypeId.Value);
            }
        }
    }
}

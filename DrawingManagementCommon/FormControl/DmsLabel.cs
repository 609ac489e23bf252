/*
 * Label whose text comes from DmsLanguage for its label ID. Setting LabelTypeId applies the text
 * at once, ApplyLabel reapplies it, and with no ID set Text is untouched; ResetErrorColor restores
 * the default background.
 */
using System.Windows.Forms;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 文言IDの文言を表示するラベル
    /// </summary>
    public class DmsLabel : Label, ILabelTypeControl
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

        public void ResetErrorColor()
        {
            ResetBackColor();
        }
    }
}

/*
 * Button whose caption comes from DmsLanguage for a label ID. Setting LabelTypeId stores the ID
 * and looks up the text at once, and ApplyLabel can be called again to refresh it. Until an ID is
 * set, Text is left as designed.
 */
using System.Windows.Forms;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 文言IDの文言を表示するボタン
    /// </summary>
    public class DmsButton : Button, ILabelTypeControl
    {
        /// <summary>
        /// Nullable so that "never set" differs from the default LabelId; the getter still reports
        /// the default when unset.
        /// </summary>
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

        /// <summary>
        /// 文言IDの文言を返す
        /// </summary>
        public string getText(string labelId)
        {
            return DmsLanguage.GetText(labelId);
        }
    }
}

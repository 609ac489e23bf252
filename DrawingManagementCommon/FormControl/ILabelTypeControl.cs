/*
 * Defines a one-method contract; callers invoke ApplyLabel on each implementer when its text must
 * be set again.
 */
namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 文言IDで表示文言を決めるコントロール・メニュー項目 (言語の切替で表示し直す。文言IDが無ければ何もしない)
    /// </summary>
    public interface ILabelTypeControl
    {
        void ApplyLabel();
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Holds FOLDER_TYPE under a second name. CommonDefine derives from DmsCommonConstValue,
    /// so CommonDefine.FOLDER_TYPE is the inherited DmsCommonConstValue.FOLDER_TYPE and its
    /// Japanese members (システムフォルダ, 申請一時フォルダ, データ共有フォルダ, …) are members of that
    /// enum. G0002_Main.Transfer.cs compares and assigns them to DmsCommonConstValue.FOLDER_TYPE
    /// values and passes a List&lt;CommonDefine.FOLDER_TYPE&gt; to refresh(List&lt;DmsCommonConstValue.FOLDER_TYPE&gt;).
    /// </summary>
    public partial class CommonDefine : DmsCommonConstValue
    {
        private CommonDefine()
        {
        }
    }
}

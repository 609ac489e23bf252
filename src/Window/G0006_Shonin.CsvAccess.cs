/*
 * Decides whether CSV output is available by passing this screen's GamenId and SECURITY.GENERAL to
 * the current user's checkAccessLevelOver and returning its answer.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
  public partial class G0006_Shonin : DmsBaseForm
  {
    /// <summary>
    /// CSV出力が利用可能か（承認画面の参照権限がある）
    /// </summary>
    /// <returns>true：利用可</returns>
    private bool isAvailable()
    {
      return UserInfo.GetInstance().checkAccessLevelOver(GamenId, SECURITY.GENERAL);
    }
  }
}

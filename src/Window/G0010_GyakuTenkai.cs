using DrawingManagementCommon.Const;

namespace DrawingManagement.Window
{
    /// <summary>
    /// G0010_逆展開画面
    /// </summary>
    public class G0010_GyakuTenkai : G0009_SeiTenkai
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0010_GyakuTenkai()
        {
            // 開いている画面の判定（GamenId）と画面タイトルを逆展開にする
            // 要求の PgId (= Name) が G0010_GyakuTenkai なので、サーバーは子の代わりに親を返す
            this.GamenId = DmsCommonConstValue.FormId.GYAKU_TENKAI;
            this.Name = "G0010_GyakuTenkai";
        }
    }
}

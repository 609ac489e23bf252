namespace DrawingManagement.Shared
{
    /// <summary>
    /// システム共通の判定
    /// </summary>
    public static class UtilSystem
    {
        /// <summary>
        /// 改訂の表示インデックスを履歴の位置として判定する
        /// </summary>
        /// <param name="revisionIndex">改訂の表示インデックス（0 が最新）</param>
        /// <returns>履歴の範囲内：0、範囲外（負の値）：-1</returns>
        public static int GetRirekiIndex(int revisionIndex)
        {
            return revisionIndex < 0 ? -1 : 0;
        }
    }
}

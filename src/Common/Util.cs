namespace DrawingManagement.Common
{
    /// <summary>
    /// 画面共通の計算
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 小さい方の値を返す
        /// </summary>
        /// <param name="value1">値1</param>
        /// <param name="value2">値2</param>
        /// <returns>小さい方の値</returns>
        public static double GetLowest(double value1, double value2)
        {
            return value1 < value2 ? value1 : value2;
        }
    }
}

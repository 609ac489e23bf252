namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Flag values assigned to string flags (M0006_ZokuseiValue.okFlg).
    /// </summary>
    public static class CONST_FLAG
    {
        public const string OFF_0 = "0";
        public const string ON_1 = "1";
    }
}

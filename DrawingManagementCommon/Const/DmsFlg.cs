namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Flag values compared with list/table cell text: ON = "1" (the "1"/"0" flags of
    /// TBM_ZOKUSEI_KOMOKU); ERROR = "2" is the error value of the ERROR_LEVEL column
    /// (0 none, 1 warning, 2 error).
    /// </summary>
    public static class DmsFlg
    {
        public const string ERROR = "2";
        public const string ON = "1";
    }
}

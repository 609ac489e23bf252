namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBT_RECORD_RIREKI as strings: used directly as a DataRow index.
    /// </summary>
    public static class TBT_RECORD_RIREKI
    {
        public const string RIREKI_NO = "RIREKI_NO";
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_KAITEI_NO as strings (only formatted into DataTable.Select filters).
    /// </summary>
    public static class TBM_KAITEI_NO
    {
        public const string KAITEI_NO = "KAITEI_NO";
    }
}

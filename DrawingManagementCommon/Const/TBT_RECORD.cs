namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBT_RECORD as strings: used directly as a DataRow index
    /// (row[TBT_RECORD.RECORD_ID]), which an enum cannot be.
    /// </summary>
    public static class TBT_RECORD
    {
        public const string RECORD_ID = "RECORD_ID";
    }
}

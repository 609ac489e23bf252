namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_RECORD_RIREKI; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_RECORD_RIREKI
    {
        FILE_ID
    }
}

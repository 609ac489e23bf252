namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBT_ACCESS_HISTORY_REFERENCE; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBT_ACCESS_HISTORY_REFERENCE
    {
        EXEC_TABLE_NAME
    }
}

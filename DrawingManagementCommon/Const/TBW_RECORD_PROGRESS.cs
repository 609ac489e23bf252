namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_RECORD_PROGRESS; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_RECORD_PROGRESS
    {
        ADD_DATETIME,
        EXE_PROGRAM,
        STATUS
    }
}

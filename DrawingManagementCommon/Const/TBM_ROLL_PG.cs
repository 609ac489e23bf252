namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ROLL_PG; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ROLL_PG
    {
        ACCESS_FLAG,
        PG_ID,
        ROLL_ID
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ROLL; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ROLL
    {
        ROLL_ID,
        ROLL_NAME
    }
}

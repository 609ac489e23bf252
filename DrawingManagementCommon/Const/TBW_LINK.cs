namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_LINK; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_LINK
    {
        LINK_RECORD_ID,
        RECORD_ID
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_GROUP_NAME; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_GROUP_NAME
    {
        GROUP_ID,
        GROUP_NAME,
        ZOKUSEI_GROUP_NAME
    }
}

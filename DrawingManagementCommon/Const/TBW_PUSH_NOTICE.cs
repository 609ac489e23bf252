namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_PUSH_NOTICE; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_PUSH_NOTICE
    {
        OWNER_USER_ID,
        PUSH_NOTICE_ID,
        PUSH_NOTICE_NAME
    }
}

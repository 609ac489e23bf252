namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_USER_MEMBER; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_USER_MEMBER
    {
        GROUP_ID,
        USER_ID
    }
}

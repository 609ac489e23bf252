namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Common column names; the member name is the column name (.ToString()).
    /// </summary>
    public enum COMMON
    {
        COMMON_FLG,
        DELETE_FLG,
        DEL_FLG,
        EIGYOBI_DEL,
        UPDATE_INDEX
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_PUSH_NOTICE_LANGUAGE; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_PUSH_NOTICE_LANGUAGE
    {
        PUSH_NOTICE_DIS_STRING
    }
}

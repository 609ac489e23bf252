namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_PUSH_NOTICE_ZOKUSEI; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_PUSH_NOTICE_ZOKUSEI
    {
        ZOKUSEI_GROUP_ID,
        ZOKUSEI_GROUP_NAME,
        ZOKUSEI_KOMOKU_ID,
        ZOKUSEI_KOMOKU_NAME
    }
}

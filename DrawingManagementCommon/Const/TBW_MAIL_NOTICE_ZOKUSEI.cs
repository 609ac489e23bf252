namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_MAIL_NOTICE_ZOKUSEI; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_MAIL_NOTICE_ZOKUSEI
    {
        COL_NAME,
        ITEM_ID,
        ITEM_NAME,
        ITEM_TYPE,
        ZOKUSEID_ITEM,
        ZOKUSEI_GROUP_ID,
        ZOKUSEI_ID,
        ZOKUSEI_KOMOKU_ID,
        ZOKUSEI_NAME
    }
}

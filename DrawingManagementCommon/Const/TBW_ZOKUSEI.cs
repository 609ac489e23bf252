namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_ZOKUSEI; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_ZOKUSEI
    {
        COLUMN_VALUE,
        NULLABLE,
        ZOKUSEI_GROUP_ID,
        ZOKUSEI_GROUP_NAME_DSP,
        ZOKUSEI_GROUP_NO,
        ZOKUSEI_ID,
        ZOKUSEI_KOMOKU_ID,
        ZOKUSEI_SELECT_ID,
        ZOKUSEI_SETTING_VALUE,
        ZOKUSEI_VALUE
    }
}

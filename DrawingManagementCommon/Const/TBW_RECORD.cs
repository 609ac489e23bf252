namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_RECORD; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_RECORD
    {
        FILE_ID,
        FILE_NAME,
        FILE_NO,
        FOLDER_ID,
        KAITEI_NO,
        LOCK_STATUS,
        RECORD_ID,
        RECORD_NAME,
        RECORD_NO,
        ZOKUSEI_GROUP_ID
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_SYSTEM; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_SYSTEM
    {
        LIMITED_THUMBNAIL_DISPLAY_COUNT,
        MAINTENANCE,
        RecordAdminDelFlg,
        SECURITY,
        SYSTEM_MODE,
        SearchLimit,
        SecurityLv,
        THUMBNAIL_DISPLAY_LIMIT_COUNT,
        ThumbnailLimit,
        WORKFLOW
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_SEARCH_FOLDER; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_SEARCH_FOLDER
    {
        FOLDER_ID,
        FOLDER_NAME,
        FOLDER_OWNER,
        FOLDER_TYPE
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_SYSTEM_FOLDER; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_SYSTEM_FOLDER
    {
        FOLDER_ID
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_FOLDER_LEVEL; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_FOLDER_LEVEL
    {
        FOLDER_LEVEL,
        GROUP,
        GROUP_ID,
        KOMOKU,
        OYA_ZOKUSEI_ID
    }
}

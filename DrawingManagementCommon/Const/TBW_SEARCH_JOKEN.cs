namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_SEARCH_JOKEN; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_SEARCH_JOKEN
    {
        FOLDER_ID,
        F_101,
        F_105,
        PRM_PARAM1,
        PRM_PARAM2,
        PRM_PARAM6,
        PROPATY_GROUP_ID,
        ZOKUSEI_GROUP_ID_LIST,
        ZOKUSEI_GROUP_ID_SELECT_LIST,
        ZOKUSEI_GROUP_JOKEN_ID
    }
}

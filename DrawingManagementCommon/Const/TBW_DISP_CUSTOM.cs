namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBW_DISP_CUSTOM; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBW_DISP_CUSTOM
    {
        ATTR_GRP_ID,
        ATTR_ITEM_CODE,
        DISP_ORDER,
        IS_DISP,
        SORT_ORDER,
        WIDTH
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_KOMOKU_NAME; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_KOMOKU_NAME
    {
        KEI,
        KOMOKU_ID,
        KOMOKU_NAME,
        ZOKUSEI_KOMOKU_NAME
    }
}

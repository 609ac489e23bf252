namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_SELECT; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_SELECT
    {
        ALTERNATE,
        CANDIDATE_VALUE,
        KOMOKU_ID,
        KOMOKU_NO,
        SEIGYO_ZOKUSEI_NAME,
        SELECT_CODE,
        SELECT_ID,
        SELECT_NAME,
        SELECT_VALUE,
        SHISAKU_NAME,
        SORT_KEY,
        TBM_ZOKUSEI_JOTAI,
        TBM_ZOKUSEI_JYOKEN,
        TBM_ZOKUSEI_KAHI,
        TBM_ZOKUSEI_TYPE_VALUE,
        ZOKUSEI_ID,
        ZOKUSEI_SELECT
    }
}

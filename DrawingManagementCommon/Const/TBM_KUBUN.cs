namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_KUBUN; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_KUBUN
    {
        KBN1_NAME,
        KOMOKU_SHUBETSU,
        KOMOKU_VALUE,
        KUBUN_ID,
        KUBUN_KEY,
        KUBUN_KOMOKU_ID,
        KUBUN_NAME,
        KUBUN_VALUE,
        NAME,
        SUB_CODE,
        VALUE1_SUPPORT
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_SAIBAN_CHANGE; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_SAIBAN_CHANGE
    {
        AFTER_STR,
        BEFORE_STR,
        CHANGE_OUT,
        CHANGE_VALUE,
        FIX_CHANGE_FROM,
        FIX_CHANGE_TO,
        LINE_NO,
        PT_CHANGE,
        REM,
        RULE_NO,
        TBC_AFTER_SAIBAN,
        TBC_REPLACE_AFTER_SAIBAN,
        TBC_REPLACE_BEFORE_SAIBAN
    }
}

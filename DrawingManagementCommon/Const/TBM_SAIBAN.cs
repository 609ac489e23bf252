namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_SAIBAN; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_SAIBAN
    {
        AVAILABLE_JUDGE,
        D_ZOKUSEIGROUP_ID,
        KEY_SET_FLG,
        KEY_ZOKU_GROUP,
        KEY_ZOKU_KOMOKU,
        NAME,
        RULE_HELP,
        RULE_NAME,
        RULE_SETSUMEI,
        SAIBAN_ID,
        SAIBAN_NAME,
        SAIBAN_RULE_ID,
        SAIBAN_RULE_NAME,
        SAIBAN_STATE,
        SETUMEI,
        SYUBETU_FLG,
        USE_ZOKUSEI_GROUP_ID,
        USE_ZOKU_GROUP,
        ZOKUSEIGROUP_ID,
        ZOKUSEI_GROUP_ID,
        ZOKUSEI_KOMOKU_ID,
        ZOKUSEI_KOUMOKU_ID
    }
}

/*
 * Column-name constants for the TBM_ZOKUSEI_SET table, read as text through ToString(), so a
 * member's exact spelling is the column it reads. Members are in alphabetical order, so adding one
 * in the middle shifts the int value of every member after it.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_SET; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_SET
    {
        ACCESS_FLG,
        CANDIDATE_VALUE,
        COLUMN_READONLY,
        COMMON_FLG,
        DEFAULT_VALUE,
        EDITABLE_WITHOUT_CHECKOUT_FLG,
        GROUP_ID,
        GROUP_NO,
        INIT_VALUE,
        INPUT_DISABLED_FLG,
        IS_REQUIRED,
        KOMOKU_ID,
        KOMOKU_NAME,
        KOMOKU_NO,
        KOMOKU_UPDATE_DATETIME,
        LINK_COLUMN,
        LIST_EDIT_TARGET_FLG,
        /// <summary>
        /// MUST, MUST_FLG, MUST_INPUT_FLG, REQUIRED, REQUIRED_FLG, REQUIRED_KBN and IS_REQUIRED are
        /// separate names, and each one reads its own column. Picking the wrong one reads a
        /// different column.
        /// </summary>
        MUST,
        MUST_FLG,
        MUST_INPUT_FLG,
        NG_FLAG,
        NON_INPUT_FLG,
        NOT_INPUT,
        ONLYSELECT,
        ONLY_SELECT_FLG,
        ORDER_CODE,
        REQUIRED,
        REQUIRED_FLG,
        REQUIRED_KBN,
        SAIBAN_DISP,
        SAIBAN_DISP_FLAG,
        SAIBAN_DISP_FLG,
        SELECT_ONLY,
        SELECT_ONLY_FLG,
        SET_UPDATE_DATETIME,
        SORT_KEY,
        SYSTEM_CLS_CD,
        SYSTEM_FIX_FLG,
        ZOKUSEI_ID,
        ZOKUSEI_SET_ID,
        ZOKUSEI_SET_KIND
    }
}

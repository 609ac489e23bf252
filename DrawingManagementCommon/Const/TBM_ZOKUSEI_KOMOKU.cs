/*
 * Lists TBM_ZOKUSEI_KOMOKU column names as enum members whose ToString() gives the column name.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_KOMOKU; the member name is the column name (.ToString()).
    /// </summary>
    public enum TBM_ZOKUSEI_KOMOKU
    {
        /// <summary>
        /// Values are implicit and count in declaration order, from DISP_ORDER = 0 to
        /// ZOKU_KOMOKU_ID = 41. Inserting a member shifts every later int value but leaves each
        /// ToString() name unchanged.
        /// </summary>
        DISP_ORDER,
        EDIT_FLG,
        FORMAT,
        FORMAT_ID,
        FORM_NAME,
        ID,
        INPUT_TYPE,
        IN_FLG,
        KOMOKU_BUNRUI,
        KOMOKU_ID,
        KOMOKU_NAME_MULTI_LANGUAGE_ID,
        KOMOKU_NO,
        KUBUN_CODE,
        KUBUN_NO,
        LENGTH,
        LENGTH_DEC,
        LENGTH_INT,
        LENGTH_MAX,
        LENGTH_POINT,
        MAX_LENGTH,
        MEMO,
        NAME,
        NON_INPUT_FLG,
        NUMBER_DEC,
        NUMBER_INT,
        ONLY_SELECT_FLG,
        ORDER_CODE,
        PDF_VIEW_FLG,
        REQUIRED_KBN,
        SAIBAN_DISP_FLG,
        SAIBAN_KB,
        SORT_KEY,
        SYSTEM_CLS_CD,
        SYSTEM_FIX_FLG,
        TBM_ZOKUSEI_KOMOKU_ID,
        TEXT_LENGTH,
        TEXT_ZENKAKU,
        USE_FLG,
        ZOKUSEI_KOMOKU_ID,
        ZOKUSEI_KOMOKU_KIND,
        ZOKUSEI_TYPE,
        ZOKU_KOMOKU_ID
    }
}

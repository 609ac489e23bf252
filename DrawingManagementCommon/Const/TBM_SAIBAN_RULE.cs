/*
 * Supplies TBM_SAIBAN_RULE column names as string constants. Callers pass them as DataRow or
 * DataSet keys, as string arguments and as X.ToString() text. ToString() on a string returns that
 * same string, so both forms give identical keys. Each value equals its member's name, and because
 * the members are const, a changed value reaches a caller only after that caller is rebuilt.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_SAIBAN_RULE as strings. Most callers write X.ToString(), which a
    /// string constant supports as well, but M0006_Saiban uses the members directly as
    /// DataRow indexes and as a string argument (DeserializeObject&lt;DataTable&gt;(TableName)),
    /// which an enum cannot be. No caller needs an enum (no typeof, cast or enum variable).
    /// </summary>
    public static class TBM_SAIBAN_RULE
    {
        /// <summary>
        /// When a member is used as a DataRow index, a name with no matching column makes the
        /// indexer throw ArgumentException. DataColumnCollection tries an exact match first and
        /// then a case-insensitive one.
        /// </summary>
        public const string ADD_VALUE = "ADD_VALUE";
        public const string ATTRARRIMG = "ATTRARRIMG";
        public const string ATTRVALUE = "ATTRVALUE";
        public const string CON = "CON";
        public const string CONST_VALUE = "CONST_VALUE";
        public const string CYCLE_FLG = "CYCLE_FLG";
        public const string DATE_FORMAT = "DATE_FORMAT";
        public const string DATE_UPDATE = "DATE_UPDATE";
        public const string DEL_FLG = "DEL_FLG";
        public const string EXCHANGE_JUDGE = "EXCHANGE_JUDGE";
        public const string FINALSTATIC = "FINALSTATIC";
        public const string FIX_ITEM = "FIX_ITEM";
        public const string FIX_LENG = "FIX_LENG";
        public const string GROUP = "GROUP";
        public const string INIT_VALUE = "INIT_VALUE";
        public const string INSERT_DATETIME = "INSERT_DATETIME";
        public const string INSERT_USER_ACCOUNT = "INSERT_USER_ACCOUNT";
        public const string KETA = "KETA";
        /// <summary>
        /// KEY_SET and KEY_SET_JUDGE name separate columns, and a key of "KEY_SET" never resolves
        /// to the longer name.
        /// </summary>
        public const string KEY_SET = "KEY_SET";
        public const string KEY_SET_JUDGE = "KEY_SET_JUDGE";
        public const string KIND = "KIND";
        public const string LINE_NO = "LINE_NO";
        public const string MAX_VALUE = "MAX_VALUE";
        public const string MOVE = "MOVE";
        public const string OUT_CON = "OUT_CON";
        public const string PRO_BLOCK_NO = "PRO_BLOCK_NO";
        public const string PRO_KEY_NOCHANGE = "PRO_KEY_NOCHANGE";
        public const string PSF_DELMITA_CHAR = "PSF_DELMITA_CHAR";
        public const string PSF_FIXED_VALUE = "PSF_FIXED_VALUE";
        public const string PSF_JST_CODE = "PSF_JST_CODE";
        public const string PSF_JST_DIGIT = "PSF_JST_DIGIT";
        public const string PSF_SATUEI_MOJI_KBN = "PSF_SATUEI_MOJI_KBN";
        public const string PSF_SEQ_MIN = "PSF_SEQ_MIN";
        public const string PSF_SEQ_SIZE = "PSF_SEQ_SIZE";
        public const string PSF_SEQ_STEP = "PSF_SEQ_STEP";
        public const string PSF_SET_VALUE_KIND = "PSF_SET_VALUE_KIND";
        public const string PSF_ZERO_SUP = "PSF_ZERO_SUP";
        public const string REMARK_SETUMEI = "REMARK_SETUMEI";
        public const string RULE_NAME = "RULE_NAME";
        public const string RULE_NO = "RULE_NO";
        public const string SAIBAN_KIND = "SAIBAN_KIND";
        public const string SAIBAN_RULE_ID = "SAIBAN_RULE_ID";
        /// <summary>
        /// SERIAL and SERIALNO are two different columns, and a key of "SERIAL" never resolves to
        /// SERIALNO.
        /// </summary>
        public const string SERIAL = "SERIAL";
        public const string SERIALNO = "SERIALNO";
        public const string SET_TYPE = "SET_TYPE";
        public const string START_NO = "START_NO";
        public const string SUPPRESS_CHAR = "SUPPRESS_CHAR";
        public const string SYSTEM_UPDATE_DATETIME = "SYSTEM_UPDATE_DATETIME";
        public const string TableName = "TableName";
        public const string UME_MOJI = "UME_MOJI";
        /// <summary>
        /// USER, GROUP and MOVE are plain column names here. The constant supplies only the text,
        /// so any quoting that a query or filter needs is added by the caller.
        /// </summary>
        public const string USER = "USER";
        public const string USER_ITEM = "USER_ITEM";
        public const string ZOKUSEI_KOMOKU_ID = "ZOKUSEI_KOMOKU_ID";
        public const string ZOUBUN = "ZOUBUN";
    }
}

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Result codes of the approval API (StecDatabaseException ERROR_CODE). G0007_Shinsei
    /// treats KANRI_COLLECT &lt; code &lt;= HAKKO as a document-number error, so HAKKO &gt; KANRI_COLLECT.
    /// </summary>
    public static class CommonConstValues
    {
        public const int RESULT_NG_INSERT_MZ_RECORD_HAKKO = 2099;
        public const int RESULT_NG_INSERT_MZ_RECORD_KANRI_COLLECT = 2000;
    }
}

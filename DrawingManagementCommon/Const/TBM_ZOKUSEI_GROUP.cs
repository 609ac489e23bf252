namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// Column names of TBM_ZOKUSEI_GROUP as strings. Most callers write X.ToString(), which a
    /// string constant supports as well, but M0006_Saiban uses the members directly as
    /// DataRow / DataSet indexes and string arguments (addPostData, setDataTable), which an
    /// enum cannot be. No caller needs an enum (no typeof, cast or enum variable).
    /// </summary>
    public static class TBM_ZOKUSEI_GROUP
    {
        public const string BLOCK_NUM = "BLOCK_NUM";
        public const string BLOCK_ZOKUSEI_FLG = "BLOCK_ZOKUSEI_FLG";
        public const string COMMON_FLG = "COMMON_FLG";
        public const string COMMON_ZOKUSEI_GROUP_FLAG = "COMMON_ZOKUSEI_GROUP_FLAG";
        public const string GROUP_ID = "GROUP_ID";
        public const string GROUP_ID_DISP = "GROUP_ID_DISP";
        public const string GROUP_NO = "GROUP_NO";
        public const string IS_ABSTRACT = "IS_ABSTRACT";
        public const string KOKAI_FLAG = "KOKAI_FLAG";
        public const string MASTER_KEY = "MASTER_KEY";
        public const string ORDER = "ORDER";
        public const string SHONIN_FLG = "SHONIN_FLG";
        public const string SORT_KEY = "SORT_KEY";
        public const string SYSTEM_CLS_CD = "SYSTEM_CLS_CD";
        public const string TableName = "TableName";
        public const string ZOKUSEIGROUP_ID = "ZOKUSEIGROUP_ID";
        public const string ZOKUSEI_GROUP_CD = "ZOKUSEI_GROUP_CD";
        public const string ZOKUSEI_GROUP_ID = "ZOKUSEI_GROUP_ID";
        public const string ZOKUSEI_GROUP_NAME = "ZOKUSEI_GROUP_NAME";
        public const string ZOKUSEI_GROUP_RID = "ZOKUSEI_GROUP_RID";
        public const string ZOKUSEI_ID = "ZOKUSEI_ID";
        public const string ZOKUSEI_OPTION = "ZOKUSEI_OPTION";
    }
}
